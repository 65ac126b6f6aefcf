using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>A line: the store (TissueID) and product whose retail price becomes NewPrice.</summary>
    public class modStoresAadjustRetailPrice_Product
    {
        public int? AadjustRetailPrice_Product_id { get; set; }
        public string AadjustRetailPrice_id { get; set; }
        public string TissueID { get; set; }
        public string products_id { get; set; }
        public decimal? OldPrice { get; set; }
        public decimal? NewPrice { get; set; }
    }
}
