/*
 * Holds a fixed pivot layout as XML text. It describes a flat data source with five row
 * hierarchies, one column hierarchy and a single ValueGbp measure, and marks the top Pod and
 * Bucket members as expanded.
 */
namespace PivotExpandIssue
{
	public class Constants
	{
		/// <summary>
		/// Static, so it is read without an instance. Rows keep their listed order (Pod, Book, Ccy,
		/// CategoryGroup, Product). Each &amp;amp; is the XML escape for &amp;, as in [All
		/// Pods].&amp;amp;[All Pods]. Expansion is given both per hierarchy in
		/// ExpandedFilterMembers and per tuple in the Expanded*TupleMembers lists.
		/// </summary>
		public static string Customizations = 
		@"<DataSourceSnapshot>
  <DataSourceType>Flat</DataSourceType>
  <Rows>
    <FilterViewModel>
      <HierarchyUniqueName>[Pod].[Pod]</HierarchyUniqueName>
      <ExpandedFilterMembers>
        <string>[Pod].[Pod].[All Pods].&amp;[All Pods]</string>
      </ExpandedFilterMembers>
    </FilterViewModel>
    <FilterViewModel>
      <HierarchyUniqueName>[Book].[Book]</HierarchyUniqueName>
    </FilterViewModel>
    <FilterViewModel>
      <HierarchyUniqueName>[Ccy].[Ccy]</HierarchyUniqueName>
    </FilterViewModel>
    <FilterViewModel>
      <HierarchyUniqueName>[CategoryGroup].[CategoryGroup]</HierarchyUniqueName>
    </FilterViewModel>
    <FilterViewModel>
      <HierarchyUniqueName>[Product].[Product]</HierarchyUniqueName>
    </FilterViewModel>
  </Rows>
  <Columns>
    <FilterViewModel>
      <HierarchyUniqueName>[Bucket].[Bucket]</HierarchyUniqueName>
      <ExpandedFilterMembers>
        <string>[Bucket].[Bucket].[All Buckets].&amp;[All Buckets]</string>
      </ExpandedFilterMembers>
    </FilterViewModel>
  </Columns>
  <Measures>
    <string>ValueGbp</string>
  </Measures>
  <ExpandedRowTupleMembers>
    <ArrayOfString>
      <string>[Pod].[Pod].[All Pods].&amp;[All Pods]</string>
    </ArrayOfString>
  </ExpandedRowTupleMembers>
  <ExpandedColumnTupleMembers>
    <ArrayOfString>
      <string>[Bucket].[Bucket].[All Buckets].&amp;[All Buckets]</string>
    </ArrayOfString>
  </ExpandedColumnTupleMembers>
  <DefferedUpdate>false</DefferedUpdate>
</DataSourceSnapshot>";

		/// <summary>
		/// Empty; the static field needs no instance.
		/// </summary>
		public Constants ()
		{
		}
	}
}
