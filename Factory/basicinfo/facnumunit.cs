/*
 * Creates the class named by className, returned as object.
 */
namespace SYS.Factory.basicinfo
{
    public static class facnumunit
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
