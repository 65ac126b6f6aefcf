/*
 * Returns a new instance of the named class, untyped.
 */
namespace SYS.Factory.StoreManagement
{
    public static class facStoresProductsOnSale
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
