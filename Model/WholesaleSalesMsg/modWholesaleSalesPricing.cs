/*
 * Holds a price sheet header for a TissueID, with PriceMonth kept as a string and a PricingTag.
 * Its per-product prices are modWholesaleSalesPricing_Products rows sharing
 * WholesaleSalesPricing_id.
 */
using System;

namespace SYS.Model.WholesaleSalesMsg
{
    /// <summary>Wholesale price sheet (OrderStatus 0 saved, 1 audited).</summary>
    public class modWholesaleSalesPricing
    {
        public string WholesaleSalesPricing_id { get; set; }
        public string TissueID { get; set; }
        public string PriceMonth { get; set; }
        public string PricingTag { get; set; }
        public string OrderStatus { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string Auditor { get; set; }
        public DateTime? AuditTime { get; set; }
    }
}
