using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Filter of the category, brand and supplier pickers; with an order id its rates are shown.</summary>
    public class modStoresProductsOnSale_EditQuery
    {
        public string StoresProductsOnSale_id { get; set; }
        public string cargoclass_id { get; set; }
        public string ProductBrand_id { get; set; }
        public string manufacturers_id { get; set; }
    }
}
