/*
 * Creates the named class via DataAccess.Create, returned as object.
 */
namespace SYS.Factory.GoodsWarehouse
{
    public static class facInOutInventory
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
