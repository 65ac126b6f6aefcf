/*
 * Carries one points adjustment slip for a MembershipInfo_id under a TissueID, with its reason and
 * entry stamps.
 */
using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Points adjustment slip: the member's points change by AdjustIntegral.</summary>
    public class modMemberIntegralAdjustment
    {
        public int? MemberIntegralAdjustment_id { get; set; }
        public string MembershipInfo_id { get; set; }
        /// <summary>
        /// A nullable decimal; null means no amount was set, not zero.
        /// </summary>
        public decimal? AdjustIntegral { get; set; }
        public string AdjustReason { get; set; }
        public string TissueID { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
