/*
 * Holds one product line of a store return batch, linked by productReturnsBatchID, with a nullable
 * quantity and price.
 */
using System;

namespace SYS.Model.DistributionManage
{
    public class ModelStoresProductReturns
    {
        public string productReturnsBatchID { get; set; }
        public string products_id { get; set; }
        public decimal? products_Number { get; set; }
        public decimal? products_Price { get; set; }
    }
}
