/*
 * Filter of member-price adjustment orders by id, TissueID and OrderStatus; both dates are
 * nullable, so either bound can be left null.
 */
using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Order filter; BeginDate and EndDate bound InputTime.</summary>
    public class modStoresAadjustMembershipPriceQuery
    {
        public string AadjustMembershipPrice_id { get; set; }
        public string TissueID { get; set; }
        public string OrderStatus { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
