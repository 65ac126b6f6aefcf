/*
 * Creates the named class via DataAccess.Create as object.
 */
namespace SYS.Factory.GoldCenter
{
    public static class facMembershipInfo
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
