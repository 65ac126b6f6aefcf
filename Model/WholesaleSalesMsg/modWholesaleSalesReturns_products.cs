using System;

namespace SYS.Model.WholesaleSalesMsg
{
    public class modWholesaleSalesReturns_products
    {
    }
}
