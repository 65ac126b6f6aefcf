/*
 * Creates the class named by className; unknown names throw.
 */
namespace SYS.Factory.SysBase
{
    public static class facTissueAgency
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
