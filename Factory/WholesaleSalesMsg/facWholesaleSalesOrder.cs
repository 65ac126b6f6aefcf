/*
 * Returns a new instance of the named class, as object.
 */
namespace SYS.Factory.WholesaleSalesMsg
{
    public static class facWholesaleSalesOrder
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
