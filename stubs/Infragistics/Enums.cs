// Plain stand-in for the vendor's OLAP enums that the flat-data metadata uses.
namespace Infragistics.Olap
{
    public enum DimensionType
    {
        Dimension,
        Measure
    }

    public enum AggregatorType
    {
        Sum
    }
}
