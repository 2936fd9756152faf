// Plain stand-in for the vendor's flat-data pivot source: it holds the settings it is given. It
// builds no cube and lays nothing out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Olap.FlatData
{
    public class FlatDataSource
    {
        public List<CubeMetadata> CubesSettings { get; } = new List<CubeMetadata>();

        public bool PreserveMembersOrder { get; set; }

        public ListSortDirection LevelFirstSortDirection { get; set; }

        public DimensionsGenerationMode DimensionsGenerationMode { get; set; }

        public IEnumerable ItemsSource { get; set; }

        public event EventHandler Initialized;

        public void LoadCustomizations(string customizations)
        {
        }
    }
}
