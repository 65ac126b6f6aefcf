/*
 * Instantiates the class named by className through DataAccess.Create.
 */
namespace SYS.Factory.SysBase
{
    public static class facPermissions
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
