/*
 * Returns a new instance of the class named by className, as object.
 */
namespace SYS.Factory.StoreManagement
{
    public static class facStoresCouponBathCreate
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
