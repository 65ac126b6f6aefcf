/*
 * Declares the store warehouse allocation contract, keyed by an Allocation_id string. Exists,
 * single and list deletes, and a header-plus-product-lines save mirror the confirmation contract.
 * Reads return DataTables, and the product read also takes storage_id.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SYS.Interface.WarehouseAllocate;
using SYS.Cmn;
using SYS.Model.WarehouseAllocate;

namespace SYS.Interface.WarehouseAllocate
{
    /// <summary>
    /// Data access used by SYS.Bll.WarehouseAllocate.BLLWarehouseAllocate.
    /// </summary>
    public interface IWarehouseAllocate
    {
        bool Exists(string Allocation_id);
        int Delete(string Allocation_id);
        int DeleteList(string Allocation_idlist);
        DataTable GetStoresWarehouseAllocateDt(ModelStoresWarehouseAllocate model);
        string SaveStoresWarehouseAllocate(ModelStoresWarehouseAllocate ModelMain, List<ModelStoresWarehouseAllocateproducts> ModelProductList);
        DataTable GetStoresWarehouseAllocateProductsList(ModelStoresWarehouseAllocate model, string storage_id);
        /// <summary>
        /// The audit returns an int, while the save returns a string.
        /// </summary>
        int AuditStoresWarehouse(ModelStoresWarehouseAllocate model);
        /// <summary>
        /// The only member that takes both the allocation model and its confirmation model.
        /// </summary>
        DataTable GetStoresWarehouseAllocteQueryDt(ModelStoresWarehouseAllocate model, ModelStoresWarehouseAllocateConfirm modelConfirm);
    }
}
