/*
 * Holds one product line of an allocation application, linked by ApplyAllocation_id, with a
 * nullable quantity and price.
 */
using System;

namespace SYS.Model.DistributionManage
{
    public class ModelStoresApplyAllocationProducts
    {
        public string ApplyAllocation_id { get; set; }
        public string products_id { get; set; }
        public decimal? products_Number { get; set; }
        public decimal? products_Price { get; set; }
    }
}
