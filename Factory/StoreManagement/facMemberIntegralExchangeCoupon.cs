/*
 * Creates the named class via DataAccess.Create and casts it to inMemberIntegralExchangeCoupon; a
 * class lacking that interface throws InvalidCastException.
 */
namespace SYS.Factory.StoreManagement
{
    public static class facMemberIntegralExchangeCoupon
    {
        public static SYS.Interface.StoreManagement.inMemberIntegralExchangeCoupon CreateObject(string className)
        {
            return (SYS.Interface.StoreManagement.inMemberIntegralExchangeCoupon)DataAccess.Create(className);
        }
    }
}
