using System;

namespace SYS.Model.WholesaleSalesMsg
{
    public class modWholesaleSalesPricing_Products
    {
    }
}
