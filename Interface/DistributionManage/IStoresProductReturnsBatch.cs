/*
 * Declares data access for batches of store product returns. It covers existence checks and
 * deletes by batch id, listing and saving a batch with its return lines, setting and reading
 * status, and confirming and auditing returns.
 */
using SYS.Interface.DistributionManage;
using SYS.Model.DistributionManage;
using SYS.Model.SysPubvar;
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;

namespace SYS.Interface.DistributionManage
{
    /// <summary>
    /// Data access used by SYS.Bll.DistributionManage.BLLStoresProductReturnsBatch.
    /// </summary>
    public interface IStoresProductReturnsBatch
    {
        bool Exists(string productReturnsBatchID);
        int Delete(string productReturnsBatchID);
        int DeleteList(string productReturnsBatchIDlist);
        DataTable GetProductReturnsBatchDt(ModelStoresProductReturnsBatch model);
        string SaveProductReturnsBatch(ModelStoresProductReturnsBatch ModelMain, List<ModelStoresProductReturns> ModelProductList);
        /// <summary>
        /// The new status is passed as a string.
        /// </summary>
        int SetProductReturnsBatchStatus(string productReturnsBatchID, string status);
        /// <summary>
        /// Looked up by return type id, not by batch id.
        /// </summary>
        string GetProductReturnsBatchStatus(string returnsTypeID);
        DataTable GetProductReturnsList(ModelStoresProductReturns model, string storage_id);
        DataTable GetStoresProductsList(ModelStoresApplyAllocationProducts model, string storage_id);
        int StoresReturnConfirm(ModelStoresProductReturnsBatch model);
        int AuditStoresReturn(ModelStoresProductReturnsBatch model);
        DataTable GetStoresDtByProductsReurns(ModelStoresApplyAllocation model);
    }
}
