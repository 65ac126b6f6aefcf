/*
 * Carries the header of a member-price adjustment order; its lines are
 * modStoresAadjustMembershipPrice_Product rows sharing AadjustMembershipPrice_id.
 */
using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Member-price adjustment order (OrderStatus 0 new, 1 audited).</summary>
    public class modStoresAadjustMembershipPrice
    {
        public string AadjustMembershipPrice_id { get; set; }
        public string TissueID { get; set; }
        /// <summary>
        /// A string, so compare against "0" and "1" as text, not as numbers.
        /// </summary>
        public string OrderStatus { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string Auditor { get; set; }
        public DateTime? AuditTime { get; set; }
    }
}
