using System;

namespace SYS.Model.WholesaleSalesMsg
{
    public class modWholesaleSalesOrderQuery
    {
    }
}
