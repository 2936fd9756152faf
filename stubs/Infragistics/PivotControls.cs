// Plain stand-in for the vendor's WPF pivot slicer, grid and data selector: empty controls that
// take the flat-data source and start its initialization. They draw nothing.
using System.Windows.Controls;
using System.Windows.Markup;
using Infragistics.Olap.FlatData;

[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "Infragistics.Controls.Grids")]

namespace Infragistics.Controls.Grids
{
    public class XamPivotDataSlicer : Control
    {
        private FlatDataSource _slicerProvider;

        public FlatDataSource SlicerProvider
        {
            get { return _slicerProvider; }
            set { _slicerProvider = value; value?.Initialize(); }
        }
    }

    public class XamPivotGrid : Control
    {
        private FlatDataSource _dataSource;

        public FlatDataSource DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; value?.Initialize(); }
        }

        public bool AllowSuperCompactLayout { get; set; }
    }

    public class XamPivotDataSelector : Control
    {
        private FlatDataSource _dataSource;

        public FlatDataSource DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; value?.Initialize(); }
        }
    }
}
