/*
 * Holds one model of a product with its own encode, keyed by a nullable integer and linked by
 * products_id.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modproducts_model
    {
        public int? products_model_id { get; set; }
        public string products_id { get; set; }
        public string products_model { get; set; }
        public string products_model_encode { get; set; }
    }
}
