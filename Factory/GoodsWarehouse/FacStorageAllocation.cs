/*
 * Instantiates className through DataAccess.Create; unknown names throw.
 */
namespace SYS.Factory.GoodsWarehouse
{
    public static class FacStorageAllocation
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
