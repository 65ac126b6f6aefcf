/*
 * Creates the named class via DataAccess.Create and casts it to IStoresWarehouseAllocateConfirm; a
 * class without that interface throws InvalidCastException.
 */
namespace SYS.Factory.WarehouseAllocate
{
    public static class FacStoresWarehouseAllocateConfirm
    {
        public static SYS.Interface.WarehouseAllocate.IStoresWarehouseAllocateConfirm CreateObject(string className)
        {
            return (SYS.Interface.WarehouseAllocate.IStoresWarehouseAllocateConfirm)DataAccess.Create(className);
        }
    }
}
