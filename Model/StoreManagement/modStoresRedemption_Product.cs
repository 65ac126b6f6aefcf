/*
 * Tied to its order by StoresRedemption_id; RedemptionPrice and RedemptionNumber are nullable
 * decimals, so an unset one reads null, not 0.
 */
using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Exchange order line.</summary>
    public class modStoresRedemption_Product
    {
        public int? StoresRedemption_Product_id { get; set; }
        public string StoresRedemption_id { get; set; }
        public string products_id { get; set; }
        public decimal? RedemptionPrice { get; set; }
        public decimal? RedemptionNumber { get; set; }
    }
}
