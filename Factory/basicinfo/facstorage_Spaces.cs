/*
 * Creates the class named by className; unknown names throw.
 */
namespace SYS.Factory.basicinfo
{
    public static class facstorage_Spaces
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
