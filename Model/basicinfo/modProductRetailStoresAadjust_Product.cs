/*
 * Holds one product line of a price adjustment with its old and new price, linked by
 * ProductRetailStoresAadjust_id.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modProductRetailStoresAadjust_Product
    {
        public int? AadjustProduct_id { get; set; }
        public int? ProductRetailStoresAadjust_id { get; set; }
        public string products_id { get; set; }
        public decimal? products_OldPrice { get; set; }
        public decimal? products_NewPrice { get; set; }
    }
}
