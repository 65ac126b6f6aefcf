/*
 * Creates the named class via DataAccess.Create, as object.
 */
namespace SYS.Factory.basicinfo
{
    public static class facCheckDept
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
