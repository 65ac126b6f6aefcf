namespace SYS.Interface.GoodsWarehouse
{
    /// <summary>
    /// A damage line registered with a stocktaking count (src/ names it in this namespace).
    /// </summary>
    public class modStorageCheckProductDamage
    {
    }
}
