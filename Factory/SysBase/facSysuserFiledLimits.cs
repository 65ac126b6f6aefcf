/*
 * Instantiates the named class through DataAccess.Create, as object.
 */
namespace SYS.Factory.SysBase
{
    public static class facSysuserFiledLimits
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
