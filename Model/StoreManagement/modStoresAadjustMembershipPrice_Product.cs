using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>A line: the store (TissueID) and product whose member price becomes NewPrice.</summary>
    public class modStoresAadjustMembershipPrice_Product
    {
        public int? AadjustMembershipPrice_Product_id { get; set; }
        public string AadjustMembershipPrice_id { get; set; }
        public string TissueID { get; set; }
        public string products_id { get; set; }
        public decimal? OldPrice { get; set; }
        public decimal? NewPrice { get; set; }
    }
}
