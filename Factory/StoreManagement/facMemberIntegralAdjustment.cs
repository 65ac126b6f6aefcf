/*
 * Instantiates the class named by className through DataAccess.Create, untyped.
 */
namespace SYS.Factory.StoreManagement
{
    public static class facMemberIntegralAdjustment
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
