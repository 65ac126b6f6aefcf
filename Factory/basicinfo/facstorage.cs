/*
 * Instantiates the named class through DataAccess.Create, as object.
 */
namespace SYS.Factory.basicinfo
{
    public static class facstorage
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
