/*
 * Returns a new instance of the class named by className, untyped.
 */
namespace SYS.Factory.GoodsWarehouse
{
    public static class facInOutInventory_products
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
