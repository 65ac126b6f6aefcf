/*
 * Instantiates the named class through DataAccess.Create, untyped.
 */
namespace SYS.Factory.basicinfo
{
    public static class facProductBrand
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
