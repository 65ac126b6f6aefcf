/*
 * Carries one product line of an in/out inventory slip, tied to its header by InOutInventory_id,
 * with its unit, counts and stock, wholesale, member and retail prices.
 */
using System;

namespace SYS.Model.GoodsWarehouse
{
    public class modInOutInventory_products
    {
        public string InOutInventory_products_id { get; set; }
        public string InOutInventory_id { get; set; }
        public string products_id { get; set; }
        public string products_ioUnit { get; set; }
        /// <summary>
        /// products_ioUnitCount, InOutUnitNumber and InOutNumber are separate nullable decimals;
        /// this class derives none of them from another.
        /// </summary>
        public decimal? products_ioUnitCount { get; set; }
        public decimal? InOutUnitNumber { get; set; }
        public decimal? InOutNumber { get; set; }
        public decimal? products_SstockPrice { get; set; }
        public decimal? products_SwholesalePrice { get; set; }
        public decimal? products_SmembersPrice { get; set; }
        public decimal? products_SretailPrice { get; set; }
        public string products_ioRemark { get; set; }
    }
}
