/*
 * Instantiates the named class through DataAccess.Create; unknown names throw.
 */
namespace SYS.Factory.SysBase
{
    public static class FacOnlineUser
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
