/*
 * Declares data access for store allocation applications. It covers existence checks and deletes
 * by id, list queries driven by a model, saving a header together with its product lines, and
 * audit steps for applying, sending back and confirming.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Model.DistributionManage;
using SYS.Interface.DistributionManage;

namespace SYS.Interface.DistributionManage
{
    /// <summary>
    /// Data access used by SYS.Bll.DistributionManage.BLLStoresApplyAllocation.
    /// </summary>
    public interface IStoresApplyAllocation
    {
        bool Exists(string ApplyAllocation_id);
        int Delete(string ApplyAllocation_id);
        /// <summary>
        /// All ids to delete arrive in a single string rather than as a collection.
        /// </summary>
        int DeleteList(string ApplyAllocation_idlist);
        DataTable GetStoresApplyAllocationDt(ModelStoresApplyAllocation model);
        /// <summary>
        /// The header and its product lines are passed together, so one call saves both; the result
        /// is a string.
        /// </summary>
        string SaveStoresApplyAllocation(ModelStoresApplyAllocation ModelMain, List<ModelStoresApplyAllocationProducts> ModelProductList);
        DataTable GetStoresApplyAllocationProductsList(ModelStoresApplyAllocation model, string storage_id);
        int AuditStoresApplyAllocation(ModelStoresApplyAllocation model);
        DataTable GetStoresConfirmAllocationDt(ModelStoresApplyAllocation model);
        int AuditStoresBackAllocation(ModelStoresApplyAllocation model);
        /// <summary>
        /// Confirmation also takes the id of the storage that the goods leave from.
        /// </summary>
        int AuditStoresConfirmAllocation(ModelStoresApplyAllocation model, string outStorage_id);
        DataTable GetStoresConfirmAllocationProductsList(ModelStoresApplyAllocation model, string storage_id);
        DataTable GetStoresSearchAllocationDt(ModelStoresApplyAllocation model, ModelTissueAgencyStorageAllocation modelTa);
    }
}
