/*
 * Carries one product row of a storage allocation, with a nullable allocation_Number and
 * products_Price.
 */
using System;

namespace SYS.Model.GoodsWarehouse
{
    public class ModelStorageAllocationProducts
    {
        public string allocation_id { get; set; }
        public string products_id { get; set; }
        public decimal? allocation_Number { get; set; }
        public decimal? products_Price { get; set; }
    }
}
