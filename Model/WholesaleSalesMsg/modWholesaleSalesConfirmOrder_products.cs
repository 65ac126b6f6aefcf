/*
 * Holds one product line of a confirmation, with a nullable quantity and price, keyed by
 * WholesaleSalesConfirmOrder_id.
 */
using System;

namespace SYS.Model.WholesaleSalesMsg
{
    public class modWholesaleSalesConfirmOrder_products
    {
        public string WholesaleSalesConfirmOrder_id { get; set; }
        public string products_id { get; set; }
        public decimal? products_Number { get; set; }
        public decimal? products_Price { get; set; }
    }
}
