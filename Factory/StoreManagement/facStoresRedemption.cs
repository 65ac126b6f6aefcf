/*
 * Instantiates the named class through DataAccess.Create, untyped.
 */
namespace SYS.Factory.StoreManagement
{
    public static class facStoresRedemption
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
