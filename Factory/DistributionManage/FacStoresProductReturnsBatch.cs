/*
 * Instantiates the class named by className through DataAccess.Create, untyped.
 */
namespace SYS.Factory.DistributionManage
{
    public static class FacStoresProductReturnsBatch
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
