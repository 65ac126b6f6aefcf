/*
 * Creates the named class; unknown names throw.
 */
namespace SYS.Factory.basicinfo
{
    public static class facProductProperties
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
