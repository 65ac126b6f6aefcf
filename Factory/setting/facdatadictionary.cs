/*
 * Returns a new instance of the named class, untyped.
 */
namespace SYS.Factory.setting
{
    public static class facdatadictionary
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
