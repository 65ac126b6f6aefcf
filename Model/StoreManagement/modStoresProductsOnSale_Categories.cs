using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Promotion line: a category (and its subcategories) at a discount rate.</summary>
    public class modStoresProductsOnSale_Categories
    {
        public int? StoresProductsOnSale_Categories_id { get; set; }
        public string StoresProductsOnSale_id { get; set; }
        public string cargoclass_id { get; set; }
        public decimal? DisCount { get; set; }
    }
}
