/*
 * Holds one product line of a return batch, with a nullable quantity and price, keyed by
 * WholesaleSalesReturnsBatch_id.
 */
using System;

namespace SYS.Model.WholesaleSalesMsg
{
    public class modWholesaleSalesReturns_products
    {
        public string WholesaleSalesReturnsBatch_id { get; set; }
        public string products_id { get; set; }
        public decimal? products_Number { get; set; }
        public decimal? products_Price { get; set; }
    }
}
