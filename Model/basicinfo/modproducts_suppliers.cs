/*
 * Links a product to a manufacturer with a nullable supplier price and an IsMain flag kept as a
 * string.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modproducts_suppliers
    {
        public int? products_suppliers_id { get; set; }
        public string products_id { get; set; }
        public string manufacturers_id { get; set; }
        public decimal? suppliers_Price { get; set; }
        public string IsMain { get; set; }
    }
}
