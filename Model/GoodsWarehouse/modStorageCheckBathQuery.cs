using System;

namespace SYS.Model.GoodsWarehouse
{
    public class modStorageCheckBathQuery
    {
    }
}
