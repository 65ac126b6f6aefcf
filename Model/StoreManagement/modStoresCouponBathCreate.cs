using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Coupon batch: face value CouponMoney, issued on sales of at least FullMoney; also the list filter.</summary>
    public class modStoresCouponBathCreate
    {
        public string StoresCouponBathCreate_id { get; set; }
        public string CouponName { get; set; }
        public string TissueID { get; set; }
        public decimal? CouponMoney { get; set; }
        public decimal? FullMoney { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string OrderStatus { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string Auditor { get; set; }
        public DateTime? AuditTime { get; set; }
    }
}
