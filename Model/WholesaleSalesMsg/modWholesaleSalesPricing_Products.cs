/*
 * Holds one product's wholesale price on a price sheet, along with nullable maximum and minimum
 * sales quantities.
 */
using System;

namespace SYS.Model.WholesaleSalesMsg
{
    public class modWholesaleSalesPricing_Products
    {
        public string WholesaleSalesPricing_id { get; set; }
        public string products_id { get; set; }
        public decimal? wholesaleprice { get; set; }
        public decimal? MaxSalesQty { get; set; }
        public decimal? MinSalesQty { get; set; }
    }
}
