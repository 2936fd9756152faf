// Plain stand-in for the vendor's flat-data pivot source: it holds the settings it is given,
// initializes once, when the first control takes it, and reads a saved layout as XML. It builds no
// cube and lays nothing out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace Infragistics.Olap.FlatData
{
    public class FlatDataSource
    {
        private bool _isInitialized;

        public List<CubeMetadata> CubesSettings { get; } = new List<CubeMetadata>();

        public bool PreserveMembersOrder { get; set; }

        public ListSortDirection LevelFirstSortDirection { get; set; }

        public DimensionsGenerationMode DimensionsGenerationMode { get; set; }

        public IEnumerable ItemsSource { get; set; }

        public event EventHandler Initialized;

        /// <summary>
        /// Reads the snapshot as XML, so an unreadable one throws an XmlException.
        /// </summary>
        public void LoadCustomizations(string customizations)
        {
            new XmlDocument().LoadXml(customizations);
        }

        /// <summary>
        /// Called by each control that takes this source; only the first call raises Initialized.
        /// </summary>
        internal void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }
            _isInitialized = true;
            Initialized?.Invoke(this, EventArgs.Empty);
        }
    }
}
