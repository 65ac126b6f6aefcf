/*
 * Holds one product line of a wholesale order, with a nullable quantity and price, keyed by
 * WholesaleSalesOrder_id.
 */
using System;

namespace SYS.Model.WholesaleSalesMsg
{
    public class modWholesaleSalesOrder_product
    {
        public string WholesaleSalesOrder_id { get; set; }
        public string products_id { get; set; }
        public decimal? products_Number { get; set; }
        public decimal? products_Price { get; set; }
    }
}
