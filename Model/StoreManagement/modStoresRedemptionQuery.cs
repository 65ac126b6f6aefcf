using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Exchange filter; BeginDate and EndDate bound InputTime (of the order, or of the sale on the actual-exchange page).</summary>
    public class modStoresRedemptionQuery
    {
        public string StoresRedemption_id { get; set; }
        public string TissueID { get; set; }
        public string OrderStatus { get; set; }
        public string PosRetailMainOrder_id { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
