/*
 * Records one coupon code applied to a PosRetailMainOrder_id, with its nullable CouponMoney value
 * and who entered it and when.
 */
using System;

namespace SYS.Model.StoresCouponManagement
{
    /// <summary>A coupon used (written off) by a sale.</summary>
    public class modStoresCouponWithoverRecord
    {
        public int? StoresCouponWithoverRecord_id { get; set; }
        public string PosRetailMainOrder_id { get; set; }
        public string CouponCode { get; set; }
        public decimal? CouponMoney { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
