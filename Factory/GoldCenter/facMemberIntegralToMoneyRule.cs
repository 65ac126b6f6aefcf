/*
 * Returns a new instance of the named class, untyped.
 */
namespace SYS.Factory.GoldCenter
{
    public static class facMemberIntegralToMoneyRule
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
