using System;

namespace SYS.Model.WholesaleSalesMsg
{
    /// <summary>Filter of the order, confirmation and return lists: members matching a header column filter it; BeginDate/EndDate bound InputTime.</summary>
    public class modWholesaleSalesOrderQuery
    {
        public string WholesaleSalesOrder_id { get; set; }
        public string WholesaleSalesConfirmOrder_id { get; set; }
        public string WholesaleSalesReturnsBatch_id { get; set; }
        public string TissueID { get; set; }
        public string storage_id { get; set; }
        public string customers_id { get; set; }
        public string OrderStatus { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
