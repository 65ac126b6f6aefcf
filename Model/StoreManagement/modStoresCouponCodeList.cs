using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>A coupon code: IsRelease 1 once issued (to ReleaseOrder_id or to a member); IsUsed 1 once a sale (UsedOrder_id) has used it.</summary>
    public class modStoresCouponCodeList
    {
        public int? StoresCouponCodeList_id { get; set; }
        public string StoresCouponBathCreate_id { get; set; }
        public string CouponCode { get; set; }
        public string Couponbarcode { get; set; }
        public string IsRelease { get; set; }
        public string ReleaseOrder_id { get; set; }
        public string MembershipInfo_id { get; set; }
        public DateTime? ReleaseTime { get; set; }
        public string IsUsed { get; set; }
        public string UsedOrder_id { get; set; }
        public DateTime? UsedTime { get; set; }
    }
}
