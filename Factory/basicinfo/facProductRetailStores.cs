/*
 * Returns a new instance of the named class, as object.
 */
namespace SYS.Factory.basicinfo
{
    public static class facProductRetailStores
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
