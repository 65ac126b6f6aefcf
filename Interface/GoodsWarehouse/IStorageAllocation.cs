/*
 * Storage allocation data access: existence checks and deletes keyed by allocation id, a header
 * query, a save taking the header with its product lines, a line query scoped to a storage id, and
 * an audit.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SYS.Interface.GoodsWarehouse;
using SYS.Cmn;
using SYS.Model.GoodsWarehouse;

namespace SYS.Interface.GoodsWarehouse
{
    /// <summary>
    /// Data access used by SYS.Bll.GoodsWarehouse.BLLStorageAllocation.
    /// </summary>
    public interface IStorageAllocation
    {
        bool Exists(string allocation_id);
        int Delete(string allocation_id);
        /// <summary>
        /// Takes the ids as one string rather than a list.
        /// </summary>
        int DeleteList(string Allocation_idlist);
        DataTable GetStorageAllocationDt(ModelStorageAllocation model);
        /// <summary>
        /// Header and lines go in one call, and the result is a string rather than an int.
        /// </summary>
        string SaveStorageAllocation(ModelStorageAllocation ModelMain, List<ModelStorageAllocationProducts> ModelProductList);
        DataTable GetStorageAllocationProductsList(ModelStorageAllocationProducts model, string storage_id);
        int AuditStorageAllocation(ModelStorageAllocation model);
    }
}
