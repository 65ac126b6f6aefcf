/*
 * Returns a new instance of the named class from DataAccess.Create, untyped.
 */
namespace SYS.Factory.StoreManagement
{
    public static class facStoresAadjustMembershipPrice
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
