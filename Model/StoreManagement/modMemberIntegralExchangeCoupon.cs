/*
 * Records one coupon code taken by a member, keyed by a nullable int id, with the store TissueID
 * and who entered it and when.
 */
using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>A coupon code a member takes for ExchangeIntegral points.</summary>
    public class modMemberIntegralExchangeCoupon
    {
        public int? MemberIntegralExchangeCoupon_id { get; set; }
        public string MembershipInfo_id { get; set; }
        public string CouponCode { get; set; }
        /// <summary>
        /// Nullable, so an unset cost reads null rather than 0.
        /// </summary>
        public decimal? ExchangeIntegral { get; set; }
        public string TissueID { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
