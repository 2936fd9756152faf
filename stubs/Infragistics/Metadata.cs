// Plain stand-in for the vendor's flat-data cube metadata: the cube, its dimensions and their
// hierarchies hold what they are given and compute nothing.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Infragistics.Olap.FlatData
{
    public enum DimensionsGenerationMode
    {
        Explicit
    }

    public class CubeMetadata
    {
        public string DisplayName { get; set; }

        public string DataTypeFullName { get; set; }

        public List<DimensionMetadata> DimensionSettings { get; } = new List<DimensionMetadata>();
    }

    public class DimensionMetadata
    {
        public string SourcePropertyName { get; set; }

        public string DisplayName { get; set; }

        public string DisplayFormat { get; set; }

        public DimensionType DimensionType { get; set; }

        public AggregatorType AggregatorType { get; set; }

        public List<object> HierarchyDescriptors { get; } = new List<object>();
    }

    public class HierarchyDescriptor<T>
    {
        public HierarchyDescriptor(Expression<Func<T, object>> sourcePropertyExpression)
        {
        }

        public string HierarchyDisplayName { get; set; }

        /// <summary>
        /// AddLevel does nothing in this stub, unlike the library's descriptor, which adds the
        /// named level to its hierarchy.
        /// </summary>
        public void AddLevel(Expression<Func<T, object>> levelExpression, string levelName)
        {
        }
    }
}
