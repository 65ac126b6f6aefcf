using System;

namespace SYS.Model.ProductsComm
{
    /// <summary>
    /// The product filter of the pickers and product queries; an empty member does not filter.
    /// </summary>
    public class modProductskQuery
    {
        public string products_id { get; set; }
        public string products_encode { get; set; }
        public string products_name { get; set; }
        public string ProductBrand_id { get; set; }
        public string cargoclass_id { get; set; }
        public string manufacturers_id { get; set; }
        public string storage_id { get; set; }
        public string TissueID { get; set; }
    }
}
