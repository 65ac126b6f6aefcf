/*
 * Instantiates the named class through DataAccess.Create and returns it untyped.
 */
namespace SYS.Factory.StoreManagement
{
    public static class facStoresAllProductsDiscount
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
