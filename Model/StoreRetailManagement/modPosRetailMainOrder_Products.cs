/*
 * One product line of a retail sale under PosRetailMainOrder_id; products_Money is stored, not
 * computed here from products_Number and products_Price.
 */
using System;

namespace SYS.Model.StoreRetailManagement
{
    public class modPosRetailMainOrder_Products
    {
        public int? PosRetailMainOrder_Products_id { get; set; }
        public string PosRetailMainOrder_id { get; set; }
        public string products_id { get; set; }
        public decimal? products_Number { get; set; }
        public decimal? products_Price { get; set; }
        public decimal? products_Money { get; set; }
    }
}
