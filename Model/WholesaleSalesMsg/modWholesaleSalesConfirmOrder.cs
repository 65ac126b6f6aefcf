/*
 * Carries a confirmation header that points to its order through WholesaleSalesOrder_id and has
 * its own storage, customer and TissueID columns. OrderMoney is a nullable decimal. Its lines are
 * modWholesaleSalesConfirmOrder_products rows that share WholesaleSalesConfirmOrder_id.
 */
using System;

namespace SYS.Model.WholesaleSalesMsg
{
    /// <summary>Confirmation of an audited order (OrderStatus 0 saved, 1 audited: goods out of stock).</summary>
    public class modWholesaleSalesConfirmOrder
    {
        public string WholesaleSalesConfirmOrder_id { get; set; }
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
