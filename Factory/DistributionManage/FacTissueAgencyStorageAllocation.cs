/*
 * Returns a new instance of the named class from DataAccess.Create, as object.
 */
namespace SYS.Factory.DistributionManage
{
    public static class FacTissueAgencyStorageAllocation
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
