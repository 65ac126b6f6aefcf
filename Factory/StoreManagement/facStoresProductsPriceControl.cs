/*
 * Creates the class named by className via DataAccess.Create, as object.
 */
namespace SYS.Factory.StoreManagement
{
    public static class facStoresProductsPriceControl
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
