/*
 * Creates the named class via DataAccess.Create; unknown names throw.
 */
namespace SYS.Factory.GoodsWarehouse
{
    public static class facStorageCheckBatch
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
