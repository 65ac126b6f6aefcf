using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Promotion line: a main supplier's products at a discount rate.</summary>
    public class modStoresProductsOnSale_MainSuppliers
    {
        public int? StoresProductsOnSale_MainSuppliers_id { get; set; }
        public string StoresProductsOnSale_id { get; set; }
        public string manufacturers_id { get; set; }
        public decimal? DisCount { get; set; }
    }
}
