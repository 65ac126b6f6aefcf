using System;

namespace SYS.Model.StoreRetailManagement
{
    /// <summary>One product of a bundle sold, with its number in the sale.</summary>
    public class modPosRetailMainOrder_ProductBundling
    {
        public int? PosRetailMainOrder_ProductBundling_id { get; set; }
        public string PosRetailMainOrder_id { get; set; }
        public string BundlingCode { get; set; }
        public string products_id { get; set; }
        public decimal? products_Number { get; set; }
        public decimal? BundlingPrice { get; set; }
        public decimal? products_Money { get; set; }
    }
}
