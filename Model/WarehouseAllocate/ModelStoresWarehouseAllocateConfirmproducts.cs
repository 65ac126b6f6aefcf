/*
 * Holds one confirmed line of an allocation: a product with a nullable quantity and price, keyed
 * by Allocation_id.
 */
using System;

namespace SYS.Model.WarehouseAllocate
{
    public class ModelStoresWarehouseAllocateConfirmproducts
    {
        public string Allocation_id { get; set; }
        public string products_id { get; set; }
        public decimal? products_Number { get; set; }
        public decimal? products_Price { get; set; }
    }
}
