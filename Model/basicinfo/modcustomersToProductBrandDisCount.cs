/*
 * Sets one customer's nullable discount for one brand, keyed by both ids.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modcustomersToProductBrandDisCount
    {
        public string customers_id { get; set; }
        public string ProductBrand_id { get; set; }
        public decimal? DisCount { get; set; }
    }
}
