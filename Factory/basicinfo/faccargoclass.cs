/*
 * Instantiates the class named by className, returned untyped.
 */
namespace SYS.Factory.basicinfo
{
    public static class faccargoclass
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
