/*
 * Returns a new instance of the named class, untyped.
 */
namespace SYS.Factory.basicinfo
{
    public static class facproducts
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
