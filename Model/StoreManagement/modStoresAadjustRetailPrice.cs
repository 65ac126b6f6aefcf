/*
 * Carries the header of a retail-price adjustment order; its lines are
 * modStoresAadjustRetailPrice_Product rows sharing AadjustRetailPrice_id.
 */
using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Retail-price adjustment order (OrderStatus 0 new, 1 audited).</summary>
    public class modStoresAadjustRetailPrice
    {
        public string AadjustRetailPrice_id { get; set; }
        public string TissueID { get; set; }
        /// <summary>
        /// A string, so compare against "0" and "1" as text.
        /// </summary>
        public string OrderStatus { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string Auditor { get; set; }
        public DateTime? AuditTime { get; set; }
    }
}
