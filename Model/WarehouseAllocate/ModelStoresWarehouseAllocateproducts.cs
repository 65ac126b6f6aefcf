using System;

namespace SYS.Model.WarehouseAllocate
{
    public class ModelStoresWarehouseAllocateproducts
    {
    }
}
