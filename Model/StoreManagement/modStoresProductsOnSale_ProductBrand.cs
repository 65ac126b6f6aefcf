using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Promotion line: a brand at a discount rate.</summary>
    public class modStoresProductsOnSale_ProductBrand
    {
        public int? StoresProductsOnSale_ProductBrand_id { get; set; }
        public string StoresProductsOnSale_id { get; set; }
        public string ProductBrand_id { get; set; }
        public decimal? DisCount { get; set; }
    }
}
