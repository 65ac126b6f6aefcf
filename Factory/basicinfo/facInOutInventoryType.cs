/*
 * Returns a new instance of the class named by className.
 */
namespace SYS.Factory.basicinfo
{
    public static class facInOutInventoryType
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
