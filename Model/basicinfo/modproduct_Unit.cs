/*
 * Holds one extra unit name for a product with a nullable products_UnitCount, under a nullable
 * integer id.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modproduct_Unit
    {
        public int? product_Unit_id { get; set; }
        public string products_id { get; set; }
        public string products_Unit { get; set; }
        public decimal? products_UnitCount { get; set; }
    }
}
