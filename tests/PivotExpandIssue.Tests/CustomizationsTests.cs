/*
 * Parses the saved pivot layout in Constants.Customizations as XML and checks its row and column
 * hierarchies, its single measure and the members left expanded.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace PivotExpandIssue.Tests
{
    public class CustomizationsTests
    {
        private const string AllPods = "[Pod].[Pod].[All Pods].&[All Pods]";
        private const string AllBuckets = "[Bucket].[Bucket].[All Buckets].&[All Buckets]";

        [Fact]
        public void SavedLayoutReadsAsXmlAndLaysOutPodToProductByBucketOverValueGbp()
        {
            var snapshot = XDocument.Parse(Constants.Customizations).Root;

            string[] Strings(string name) => snapshot.Descendants(name).Descendants("string").Select(s => s.Value).ToArray();
            // Only direct FilterViewModel children of the axis count, and a missing axis or
            // HierarchyUniqueName element throws NullReferenceException instead of failing an
            // assertion.
            string[] Hierarchies(string axis) => snapshot.Element(axis).Elements("FilterViewModel").Select(f => f.Element("HierarchyUniqueName").Value).ToArray();

            Assert.Equal(new[] { "[Pod].[Pod]", "[Book].[Book]", "[Ccy].[Ccy]", "[CategoryGroup].[CategoryGroup]", "[Product].[Product]" }, Hierarchies("Rows"));
            Assert.Equal(new[] { "[Bucket].[Bucket]" }, Hierarchies("Columns"));
            Assert.Equal(new[] { "ValueGbp" }, Strings("Measures"));
            // Assert.Equal compares the arrays in order, so the pod member must come before the
            // bucket member.
            Assert.Equal(new[] { AllPods, AllBuckets }, Strings("ExpandedFilterMembers"));
            Assert.Equal(new[] { AllPods }, Strings("ExpandedRowTupleMembers"));
            Assert.Equal(new[] { AllBuckets }, Strings("ExpandedColumnTupleMembers"));
        }
    }
}
