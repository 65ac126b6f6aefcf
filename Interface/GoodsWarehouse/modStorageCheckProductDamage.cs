namespace SYS.Interface.GoodsWarehouse
{
    /// <summary>
    /// A damage line registered with a stocktaking count (src/ names it in this namespace).
    /// </summary>
    public class modStorageCheckProductDamage
    {
        public string checkBatchID { get; set; }
        public string products_id { get; set; }
        public string manufacturers_id { get; set; }
        public string productionBatch { get; set; }
        public decimal? damageNumber { get; set; }
        public string damageRemark { get; set; }
    }
}
