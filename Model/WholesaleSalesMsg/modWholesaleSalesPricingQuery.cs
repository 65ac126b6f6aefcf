using System;

namespace SYS.Model.WholesaleSalesMsg
{
    /// <summary>Filter of the price sheet lists; an empty member does not filter.</summary>
    public class modWholesaleSalesPricingQuery
    {
        public string WholesaleSalesPricing_id { get; set; }
        public string TissueID { get; set; }
        public string PriceMonth { get; set; }
        public string OrderStatus { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
