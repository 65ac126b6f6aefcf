/*
 * Instantiates the named class through DataAccess.Create, as object.
 */
namespace SYS.Factory.WarehouseAllocate
{
    public static class FacWarehouseAllocate
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
