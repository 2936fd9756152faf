/*
 * A flat row of text attributes, a maturity date and two optional numbers. Several of its property
 * names (Book, Ccy, CategoryGroup, Product, ValueGbp) match the hierarchy and measure names in the
 * pivot layout text.
 */
using System;

namespace PivotExpandIssue.GARDAVEL.Pricing.LiveRiskModule.Model.DataItems
{       
    #region DataItem 
    public class DataItem
    {   
        #region Variables

        private double? _value;
        private double? _valueGbp;

        #endregion //Variables

        #region Properties
        public string RiskUnderlyingName { get; set; }
        public string Business { get; set; }
        public string PodShort { get; set; }
        public string Ccy { get; set; }
        public string Book { get; set; }
        public string Category { get; set; }
        public string CategoryGroup { get; set; }
        public string CurveBucket { get; set; }
        /// <summary>
        /// Not nullable, so an unset maturity reads as DateTime.MinValue.
        /// </summary>
        public DateTime Maturity { get; set; }
        public string BucketName { get; set; }
        public string QlProduct { get; set; }
        public string TradeType { get; set; }
        public string Trader { get; set; }
        public string Product { get; set; }
        public string Factor { get; set; }
        public string ProductDescription { get; set; }
        /// <summary>
        /// Nullable, so a missing amount stays null instead of reading as zero.
        /// </summary>
        public double? Value { get; set; }
        public double? ValueGbp { get; set; }
        #endregion //Properties
    }
    #endregion //DataItem
}
