/*
 * Creates the named class via DataAccess.Create and returns it as object.
 */
namespace SYS.Factory.DistributionManage
{
    public static class FacStoresApplyAllocation
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
