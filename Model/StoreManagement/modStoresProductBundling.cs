/*
 * Each row carries its own copy of BundlingName, BundlingPrice, the dates and the status, beside
 * its own product and number.
 */
using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>A product of a bundle; the rows of one BundlingCode make the bundle.</summary>
    public class modStoresProductBundling
    {
        public int? StoresProductBundling_id { get; set; }
        public string BundlingCode { get; set; }
        public string BundlingName { get; set; }
        public string TissueID { get; set; }
        public string products_id { get; set; }
        public decimal? products_Number { get; set; }
        /// <summary>
        /// Held per row and separate from products_Number; nothing here derives one from the other.
        /// </summary>
        public decimal? BundlingPrice { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string OrderStatus { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string Auditor { get; set; }
        public DateTime? AuditTime { get; set; }
        /// <summary>
        /// StopMan and StopTime form a third stamp pair beside the input and audit pairs.
        /// </summary>
        public string StopMan { get; set; }
        public DateTime? StopTime { get; set; }
    }
}
