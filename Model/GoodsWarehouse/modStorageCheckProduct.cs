/*
 * One product of a check batch: the nullable stockNumber beside the nullable counted checkNumber,
 * plus a remark.
 */
using System;

namespace SYS.Model.GoodsWarehouse
{
    public class modStorageCheckProduct
    {
        public string checkBatchID { get; set; }
        public string products_id { get; set; }
        public decimal? stockNumber { get; set; }
        public decimal? checkNumber { get; set; }
        public string checkRemark { get; set; }
    }
}
