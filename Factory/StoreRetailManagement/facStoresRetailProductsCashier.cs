/*
 * Returns a new instance of the class named by className, untyped.
 */
namespace SYS.Factory.StoreRetailManagement
{
    public static class facStoresRetailProductsCashier
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
