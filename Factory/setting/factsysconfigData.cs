/*
 * Instantiates the named class through DataAccess.Create, as object.
 */
namespace SYS.Factory.setting
{
    public static class factsysconfigData
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
