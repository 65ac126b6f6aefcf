/*
 * One stock row per storage and product, with a nullable number and price and a storageSpaces_ID
 * location.
 */
using System;

namespace SYS.Model.Inventory
{
    public class modstocksdetail
    {
        public string storage_id { get; set; }
        public string products_id { get; set; }
        public decimal? stocksdetail_Number { get; set; }
        public decimal? stocksdetail_Price { get; set; }
        public string storageSpaces_ID { get; set; }
    }
}
