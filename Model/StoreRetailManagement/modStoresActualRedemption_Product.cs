using System;

namespace SYS.Model.StoreRetailManagement
{
    /// <summary>A product actually exchanged against a retail sale; it leaves the sale's warehouse.</summary>
    public class modStoresActualRedemption_Product
    {
        public int? StoresActualRedemption_Product_id { get; set; }
        public string PosRetailMainOrder_id { get; set; }
        public string StoresRedemption_id { get; set; }
        public string products_id { get; set; }
        public decimal? products_Number { get; set; }
        public decimal? products_Price { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
