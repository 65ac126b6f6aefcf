/*
 * Creates the named class via DataAccess.Create as object.
 */
namespace SYS.Factory.StoreRetailManagement
{
    public static class facPosOperOnDuty
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
