/*
 * Returns a new instance of the named class, untyped.
 */
namespace SYS.Factory.SysBase
{
    public static class facEmployeesUser
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
