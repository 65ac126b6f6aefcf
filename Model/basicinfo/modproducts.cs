/*
 * Holds a product record with its encode, name, spec and base unit. It links to a brand, a cargo
 * class and a manufacturer by id. It has four nullable prices (stock, wholesale, members and
 * retail), a remark, a string products_lock, input stamps and IsDeleted. Models, units and
 * suppliers refer to it by products_id.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modproducts
    {
        public string products_id { get; set; }
        public string products_encode { get; set; }
        public string products_name { get; set; }
        public string products_spec { get; set; }
        public string products_Unit { get; set; }
        public string ProductBrand_id { get; set; }
        public string cargoclass_id { get; set; }
        public string manufacturers_id { get; set; }
        public decimal? products_stockPrice { get; set; }
        public decimal? products_wholesalePrice { get; set; }
        public decimal? products_membersPrice { get; set; }
        public decimal? products_retailPrice { get; set; }
        public string products_remark { get; set; }
        public string products_lock { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
