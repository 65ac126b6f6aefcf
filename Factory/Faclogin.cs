/*
 * Creates the named class via DataAccess.Create; unknown names throw.
 */
namespace SYS.Factory
{
    public static class Faclogin
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
