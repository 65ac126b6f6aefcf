/*
 * Creates the named class via DataAccess.Create, untyped.
 */
namespace SYS.Factory.SysPubvar
{
    public static class facProductBaseInfo
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
