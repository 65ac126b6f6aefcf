/*
 * Declares data access for allocations between a tissue agency and storage. It covers existence
 * checks and deletes by id, listing, saving a header with its product lines, and an audit step.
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
    /// Data access used by SYS.Bll.DistributionManage.BLLTissueAgencyStorageAllocation.
    /// </summary>
    public interface ITissueAgencyStorageAllocation
    {
        bool Exists(string Allocation_id);
        int Delete(string Allocation_id);
        int DeleteList(string Allocation_idlist);
        DataTable GetTissueAgencyStorageAllocationDt(ModelTissueAgencyStorageAllocation model);
        /// <summary>
        /// Header and product lines are saved in one call, which returns a string.
        /// </summary>
        string SaveTissueAgencyStorageAllocation(ModelTissueAgencyStorageAllocation ModelMain, List<ModelTissueAgencyStorageAllocationProducts> ModelProductList);
        DataTable GetTissueAgencyStorageAllocationProductsList(ModelTissueAgencyStorageAllocation model, string storage_id);
        int AuditTissueAgencyStorageAllocation(ModelTissueAgencyStorageAllocation model);
    }
}
