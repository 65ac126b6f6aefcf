/*
 * Creates the class named by className via DataAccess.Create, returned untyped.
 */
namespace SYS.Factory.WholesaleSalesMsg
{
    public static class facWholesaleSalesConfirmOrder
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
