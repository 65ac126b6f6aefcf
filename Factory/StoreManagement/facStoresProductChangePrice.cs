/*
 * Instantiates the named class through DataAccess.Create, returned as object.
 */
namespace SYS.Factory.StoreManagement
{
    public static class facStoresProductChangePrice
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
