/*
 * Holds a wholesale order header. OrderStatus is a string, so status codes compare as text. Its
 * lines are modWholesaleSalesOrder_product rows sharing WholesaleSalesOrder_id, and confirmations
 * refer to the order by that same id.
 */
using System;

namespace SYS.Model.WholesaleSalesMsg
{
    /// <summary>Wholesale order (OrderStatus 0 saved, 1 audited, 2 confirmed, 3 returned).</summary>
    public class modWholesaleSalesOrder
    {
        public string WholesaleSalesOrder_id { get; set; }
        public string TissueID { get; set; }
        public string storage_id { get; set; }
        public string customers_id { get; set; }
        public decimal? OrderMoney { get; set; }
        public string OrderStatus { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string Auditor { get; set; }
        public DateTime? AuditTime { get; set; }
    }
}
