using System;

namespace SYS.Model.StoreRetailManagement
{
    /// <summary>The counter's product and bundle filter: the store (TissueID) and its warehouse (storage_id); an empty member does not filter.</summary>
    public class modPosRetailProductsQuery
    {
        public string TissueID { get; set; }
        public string storage_id { get; set; }
        public string products_id { get; set; }
        public string products_encode { get; set; }
        public string products_name { get; set; }
        public string cargoclass_id { get; set; }
        public string ProductBrand_id { get; set; }
        public string BundlingCode { get; set; }
    }
}
