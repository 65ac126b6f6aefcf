/*
 * Creates the named class via DataAccess.Create, returned as object.
 */
namespace SYS.Factory.SysBase
{
    public static class facDepartment
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
