/*
 * Tied to its order by StoresProductsOnSale_id; OnSalePrice is nullable, so a missing price reads
 * null, not zero.
 */
using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Promotion line: a product at OnSalePrice.</summary>
    public class modStoresProductsOnSale_Products
    {
        public int? StoresProductsOnSale_Products_id { get; set; }
        public string StoresProductsOnSale_id { get; set; }
        public string products_id { get; set; }
        public decimal? OnSalePrice { get; set; }
    }
}
