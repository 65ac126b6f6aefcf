using System;

namespace SYS.Model.Inventory
{
    public class modstocksdetail
    {
    }
}
