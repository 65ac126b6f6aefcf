/*
 * Declares the contract for confirming store warehouse allocations, keyed by an Allocation_id
 * string. It offers an existence check, single and list deletes that return counts, and a save
 * that takes a header model together with its product lines and returns a string. Two reads return
 * DataTables, and the product read is also narrowed by storage_id.
 */
using System;
using System.Data;
using SYS.Model.WarehouseAllocate;
using SYS.Interface.WarehouseAllocate;
using SYS.Cmn;
using System.Collections.Generic;

namespace SYS.Interface.WarehouseAllocate
{
    /// <summary>
    /// Data access used by SYS.Bll.WarehouseAllocate.BLLStoresWarehouseAllocateConfirm.
    /// </summary>
    public interface IStoresWarehouseAllocateConfirm
    {
        bool Exists(string Allocation_id);
        int Delete(string Allocation_id);
        /// <summary>
        /// Allocation_idlist is a single string, not a collection, so the IDs travel together in
        /// one value.
        /// </summary>
        int DeleteList(string Allocation_idlist);
        string SaveStoresWarehouseAllocateConfirm(ModelStoresWarehouseAllocateConfirm ModelMain, List<ModelStoresWarehouseAllocateConfirmproducts> ModelProductList);
        DataTable GetStoresWarehouseAllocateConfirmDt(ModelStoresWarehouseAllocateConfirm model);
        DataTable GetStoresWarehouseAllocateConfirmProductsList(ModelStoresWarehouseAllocateConfirm model, string storage_id);
    }
}
