using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Price-change order of one product in a store for a period (OrderStatus 0 new, 1 audited, 2 stopped); also the list filter.</summary>
    public class modStoresProductChangePrice
    {
        public string StoresProductChangePrice_id { get; set; }
        public string TissueID { get; set; }
        public string products_id { get; set; }
        public decimal? ChangePrice { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string OrderStatus { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string Auditor { get; set; }
        public DateTime? AuditTime { get; set; }
        public string StopMan { get; set; }
        public DateTime? StopTime { get; set; }
    }
}
