/*
 * Instantiates the named class through DataAccess.Create and returns it untyped.
 */
namespace SYS.Factory.WholesaleSalesMsg
{
    public static class facWholesaleSalesPricing
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
