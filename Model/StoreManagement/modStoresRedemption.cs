using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Exchange order: a sale of at least FullMoney in the store may take its lines at their price during the period; also the list filter.</summary>
    public class modStoresRedemption
    {
        public string StoresRedemption_id { get; set; }
        public string TissueID { get; set; }
        public string RedemptionName { get; set; }
        public decimal? FullMoney { get; set; }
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
