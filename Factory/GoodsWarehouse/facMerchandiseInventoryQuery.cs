/*
 * Instantiates the named class via DataAccess.Create and returns it as object.
 */
namespace SYS.Factory.GoodsWarehouse
{
    public static class facMerchandiseInventoryQuery
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
