/*
 * Creates the named class via DataAccess.Create; unknown names throw.
 */
namespace SYS.Factory.StoreManagement
{
    public static class facStoresProductBundling
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
