/*
 * Returns a new instance of the named class from DataAccess.Create.
 */
namespace SYS.Factory.SysBase
{
    public static class facpdafunctionWeb
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
