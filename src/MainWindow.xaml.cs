/*
 * Builds a pivot view over generated test records: the constructor creates one FlatDataSource,
 * describes each dimension and measure through metadata, wraps that metadata in a cube definition
 * and hands the same source to the slicer, pivot grid and data selector. Dimension metadata must
 * be built and stored before the cube metadata, because BuildCubeMetadata reads the stored
 * dictionary. BuildData yields every combination of sixteen two-valued fields, and both measures
 * are summed. Saved customizations are applied from the source's Initialized event, and the grid's
 * super compact layout is switched on once the window has loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Infragistics.Olap;
using Infragistics.Olap.FlatData;
using PivotExpandIssue.GARDAVEL.Pricing.LiveRiskModule.Model.DataItems;

namespace PivotExpandIssue
{
    public partial class MainWindow
    {
        /// <summary>
        /// Custom numeric format with a group separator and no decimals, so a summed total of
        /// 655360 is shown as 655,360.
        /// </summary>
        protected const string NumberFormat = "{0:#,###}";
        protected const string DateFormat = "dd-MMM-yyyy";
        /// <summary>
        /// The one data source shared by the slicer, pivot grid and data selector, so a change made
        /// through any of them acts on the same cube.
        /// </summary>
        private FlatDataSource _dataSource;

      
        /// <summary>
        /// Statement order matters here: the generated controls must exist before they are wired,
        /// DimensionMetadata must be assigned before BuildCubeMetadata reads it, and the cube
        /// settings are added before ItemsSource is set.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
           
            _dataSource = new FlatDataSource();
            var dimensions = BuildDimensionMetadata().ToArray();
            // Keyed by DisplayName, so two dimensions with the same display name would make
            // ToDictionary throw; the sixteen names yielded by BuildDimensionMetadata are all
            // distinct.
            DimensionMetadata = dimensions.ToDictionary(dm => dm.DisplayName, dm => dm);
            CubeMetadata = BuildCubeMetadata();
            _dataSource.CubesSettings.Add(CubeMetadata);

            // Members are sorted rather than left in the order they first appear in the items, and
            // the first level is sorted ascending.
            _dataSource.PreserveMembersOrder = false;
            _dataSource.LevelFirstSortDirection = ListSortDirection.Ascending;
            // Explicit mode is set so that the dimensions come from the supplied metadata rather
            // than being generated from the item type.
            _dataSource.DimensionsGenerationMode = DimensionsGenerationMode.Explicit;

            //Populate pivot grid with test data
            var data = new ObservableCollection<DataItem>(BuildData());
            // The ObservableCollection constructor enumerates BuildData in full, so all 65536
            // records are created here, before the source is assigned.
            _dataSource.ItemsSource = data;

            // The handler is attached after ItemsSource is set, so customizations load only when
            // the source reports it has initialized with data and metadata in place.
            _dataSource.Initialized += DataSource_OnInitialized;

            // All three controls receive the same instance, so slicer filters and selector choices
            // apply to the grid's view.
            slicer.SlicerProvider = _dataSource;
            pivotGrid.DataSource = _dataSource;
            dataSelector.DataSource = _dataSource;

           
            Loaded += MainWindow_Loaded;
        }

        /// <summary>
        /// Runs once the window has loaded, after the constructor has already bound the grid to its
        /// data source.
        /// </summary>
        void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            pivotGrid.AllowSuperCompactLayout = true;
        }

        /// <summary>
        /// Customizations are loaded here rather than in the constructor, since the cube they refer
        /// to only exists once the source has initialized.
        /// </summary>
        void DataSource_OnInitialized(object sender, EventArgs e)
        {

            _dataSource.LoadCustomizations(Constants.Customizations);
        }

        /// <summary>
        /// Sixteen nested loops, each running over two values, yield 2^16 = 65536 records, one for
        /// every combination; each field's text is its name plus the loop index, such as "book0" or
        /// "trader1". Every record carries Value 10 and ValueGbp 10, so the grand total of each
        /// measure is 655360, and a single member of any one dimension covers 32768 records, a sum
        /// of 327680.
        /// </summary>
        IEnumerable<DataItem> BuildData()
        {
            var now = DateTime.Now;
            // The method is an iterator, so no record is built until a caller enumerates it, and
            // each enumeration builds the records again.
            for (var i = 0; i < 2; i++)
            {
                var book = "book" + i;
                for (int bucketName = 0; bucketName < 2; bucketName++)
                {
                    var bucketNameVal = "bucketName" + bucketName;
                    for (int business = 0; business < 2; business++)
                    {
                        var businessVal = "businessName" + business;
                        for (int category = 0; category < 2; category++)
                        {
                            var categoryVal = "category" + category;
                            for (int categoryGroup = 0; categoryGroup < 2; categoryGroup++)
                            {
                                var categoryGroupVal = "categoryGroup" + categoryGroup;
                                for (int ccy = 0; ccy < 2; ccy++)
                                {
                                    var ccyVal = "ccy" + ccy;
                                    for (int curveBucket = 0; curveBucket < 2; curveBucket++)
                                    {
                                        var curveBucketVal = "curveBucket" + curveBucket;
                                        // Factor and ProductDescription are filled on each record,
                                        // but BuildDimensionMetadata describes no dimension for
                                        // either of them.
                                        for (int factor = 0; factor < 2; factor++)
                                        {
                                            var factorVal = "factor" + factor;
                                            for (int maturity = 0; maturity < 2; maturity++)
                                            {
                                                // The current time is read once, so every record
                                                // that shares a maturity index shares one Maturity
                                                // member. AddYears(0) and AddYears(1) give two base
                                                // dates one year apart.
                                                DateTime maturityVal = now.AddYears(maturity);
                                                for (int podShort = 0; podShort < 2; podShort++)
                                                {
                                                    var podShortVal = "podShort" + podShort;
                                                    for (int product = 0; product < 2; product++)
                                                    {
                                                        var productVal = "product" + product;
                                                        for (int productDescription = 0; productDescription < 2; productDescription++)
                                                        {
                                                            var productDescriptionVal = "productDescription" + productDescription;
                                                            for (int qlProduct = 0; qlProduct < 2; qlProduct++)
                                                            {
                                                                var qlProductVal = "qlProduct" + qlProduct;
                                                                for (int riskUnderlyingName = 0; riskUnderlyingName < 2; riskUnderlyingName++)
                                                                {
                                                                    var riskUnderlyingNameVal = "riskUnderlyingName" + riskUnderlyingName;
                                                                    for (int tradeType = 0; tradeType < 2; tradeType++)
                                                                    {
                                                                        var tradeTypeVal = "tradeType" + tradeType;
                                                                        for (int trader = 0; trader < 2; trader++)
                                                                        {
                                                                            var traderVal = "trader" + trader;

                                                                            yield return new DataItem
                                                                                             {
                                                                                                 Book = book,
                                                                                                 BucketName = bucketNameVal,
                                                                                                 Business = businessVal,
                                                                            
                                                                                                 Category = categoryVal,
                                                                                                 CategoryGroup = categoryGroupVal,
                                                                                                 Ccy = ccyVal,
                                                                                                 CurveBucket = curveBucketVal,
                                                                                                 Factor = factorVal,
                                                                                                 Maturity = maturityVal,
                                                                                                 PodShort = podShortVal,
                                                                                                 Product = productVal,
                                                                                                 ProductDescription = productDescriptionVal,
                                                                                                 QlProduct = qlProductVal,
                                                                                                 RiskUnderlyingName = riskUnderlyingNameVal,
                                                                                                 TradeType = tradeTypeVal,
                                                                                                 Trader = traderVal,
                                                                                                    
                                                                   
                                                                                                     Value = 10,
                                                                                                 ValueGbp = 10
                                                                                             };
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Yields fourteen dimensions, each with one hierarchy from AddDefaultHierarchyToDimension,
        /// and then two summed measures. Each SourcePropertyName must match a DataItem property,
        /// while DisplayName becomes the dictionary key in the constructor; the hierarchy name
        /// passed in can differ from the display name, as it does for QL Product.
        /// </summary>
        protected IEnumerable<DimensionMetadata> BuildDimensionMetadata()
        {
            var business = new DimensionMetadata {SourcePropertyName = "Business", DisplayName = "Business"};
            AddDefaultHierarchyToDimension<DataItem>(business, p => p.Business, "Business", "All Businesses");
            yield return business;

            var pod = new DimensionMetadata { SourcePropertyName = "PodShort", DisplayName = "Pod"};
            AddDefaultHierarchyToDimension<DataItem>(pod, p => p.PodShort, "Pod", "All Pods");
            yield return pod;

            var book = new DimensionMetadata { SourcePropertyName = "Book", DisplayName = "Book" };
            AddDefaultHierarchyToDimension<DataItem>(book, p => p.Book, "Book", "All Books");
            yield return book;

            var trader = new DimensionMetadata { SourcePropertyName = "Trader", DisplayName = "Trader" };
            AddDefaultHierarchyToDimension<DataItem>(trader, p => p.Trader, "Trader", "All Traders");
            yield return trader;

            var ccy = new DimensionMetadata { SourcePropertyName = "Ccy", DisplayName = "Ccy" };
            // A null all-name skips the constant top level, so Ccy's hierarchy has only the
            // currency level and no single total member above it.
            AddDefaultHierarchyToDimension<DataItem>(ccy, p => p.Ccy, "Ccy", null);
            yield return ccy;

            var category = new DimensionMetadata { SourcePropertyName = "Category", DisplayName = "Category" };
            AddDefaultHierarchyToDimension<DataItem>(category, p => p.Category, "Category", "All Categories");
            yield return category;

            var riskUnderlyingName = new DimensionMetadata { SourcePropertyName = "RiskUnderlyingName", DisplayName = "Risk Underlying Name" };
            AddDefaultHierarchyToDimension<DataItem>(riskUnderlyingName, p => p.RiskUnderlyingName, "Risk Underlying Name", "All Risk Underlying Names");
            yield return riskUnderlyingName;

            var categoryGroup = new DimensionMetadata { SourcePropertyName = "CategoryGroup", DisplayName = "CategoryGroup" };
            AddDefaultHierarchyToDimension<DataItem>(categoryGroup, p => p.CategoryGroup, "CategoryGroup", "All Category Groups");
            yield return categoryGroup;

            var curveBucket = new DimensionMetadata { SourcePropertyName = "CurveBucket", DisplayName = "CurveBucket" };
            AddDefaultHierarchyToDimension<DataItem>(curveBucket, p => p.CurveBucket, "CurveBucket", "All Curve Buckets");
            yield return curveBucket;

            // The display format makes Maturity members show as day, month abbreviation and year,
            // without the time of day that the generated values carry.
            var maturity = new DimensionMetadata { SourcePropertyName = "Maturity", DisplayName = "Maturity", DisplayFormat = DateFormat };
            AddDefaultHierarchyToDimension<DataItem>(maturity, p => p.Maturity, "Maturity", "All Maturities");
            yield return maturity;

            var bucket = new DimensionMetadata { SourcePropertyName = "BucketName", DisplayName = "Bucket" };
            AddDefaultHierarchyToDimension<DataItem>(bucket, p => p.BucketName, "Bucket", "All Buckets");
            yield return bucket;

            var qlProduct = new DimensionMetadata { SourcePropertyName = "QlProduct", DisplayName = "QL Product" };
            AddDefaultHierarchyToDimension<DataItem>(qlProduct, p => p.QlProduct, "QlProduct", "All QL Products");
            yield return qlProduct;

            var tradeType = new DimensionMetadata { SourcePropertyName = "TradeType", DisplayName = "Trade Type" };
            AddDefaultHierarchyToDimension<DataItem>(tradeType, p => p.TradeType, "Trade Type", "All Trade Types");
            yield return tradeType;

            var product = new DimensionMetadata { SourcePropertyName = "Product", DisplayName = "Product" };
            AddDefaultHierarchyToDimension<DataItem>(product, p => p.Product, "Product", "All Products");
            yield return product;

            // A measure rather than a dimension: the Value of every record under a cell is summed,
            // which gives 10 per record.
            yield return new DimensionMetadata
                             {
                                 DimensionType = DimensionType.Measure,
                                 SourcePropertyName = "Value",
                                 DisplayName = "Value",
                                 DisplayFormat = NumberFormat,
                                 AggregatorType = AggregatorType.Sum
                             };
            // Same summing as Value but over ValueGbp; with the generated data the two measures
            // always show equal totals.
            yield return new DimensionMetadata
                             {
                                 DimensionType = DimensionType.Measure,
                                 SourcePropertyName = "ValueGbp",
                                 DisplayName = "ValueGBP",
                                 DisplayFormat = NumberFormat,
                                 AggregatorType = AggregatorType.Sum
                             };
        }

        /// <summary>
        /// Filled once in the constructor from BuildDimensionMetadata; BuildCubeMetadata reads it,
        /// so it must be set before that call.
        /// </summary>
        public IDictionary<string, DimensionMetadata> DimensionMetadata { get; set; } 

        public CubeMetadata CubeMetadata { get; private set; } 

        /// <summary>
        /// Ties the cube to the DataItem type by full type name and registers every dimension and
        /// measure stored in DimensionMetadata, so any metadata dropped from that dictionary is
        /// also dropped from the cube.
        /// </summary>
        CubeMetadata BuildCubeMetadata()
        {
            var cubeMetadata = new CubeMetadata()
                               {
                                   DisplayName = "Grouped CR", 
                                   DataTypeFullName = typeof(DataItem).FullName
                               };
            cubeMetadata.DimensionSettings.AddRange(DimensionMetadata.Values);

    
            return cubeMetadata;
        }

        /// <summary>
        /// Builds one hierarchy on the given dimension: an optional top level whose expression
        /// returns the same allName text for every item, so all items fall under one total member,
        /// and below it a level with one member per distinct value of the property. An empty
        /// allName is treated the same as null and adds no top level.
        /// </summary>
        protected void AddDefaultHierarchyToDimension<TDataItem>(DimensionMetadata dimension, Expression<Func<TDataItem, object>> propertyExpression, string hierarchyName, string allName=null)
        {

            var hier = new HierarchyDescriptor<TDataItem>(propertyExpression) { HierarchyDisplayName = hierarchyName };
            if (!string.IsNullOrEmpty(allName))
            {
                // The lambda ignores its item and returns the captured allName, which is what
                // makes all records share a single member at this level.
                hier.AddLevel(p => allName, allName);
            }
            // Added after the optional constant level so that the property's values sit beneath
            // the total member rather than above it.
            hier.AddLevel(propertyExpression, hierarchyName);
            dimension.HierarchyDescriptors.Add(hier);
        }
    }
}
