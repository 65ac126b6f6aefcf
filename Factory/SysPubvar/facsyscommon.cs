/*
 * Instantiates the class named by className, returned as object.
 */
namespace SYS.Factory.SysPubvar
{
    public static class facsyscommon
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
