/*
 * Creates the named class via DataAccess.Create and casts it to iWholesaleSalesReturns, which
 * throws if it is not implemented.
 */
namespace SYS.Factory.WholesaleSalesMsg
{
    public static class facWholesaleSalesReturns
    {
        public static SYS.Interface.WholesaleSalesMsg.iWholesaleSalesReturns CreateObject(string className)
        {
            return (SYS.Interface.WholesaleSalesMsg.iWholesaleSalesReturns)DataAccess.Create(className);
        }
    }
}
