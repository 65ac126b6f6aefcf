/*
 * Forwards agency storage allocation operations to a data-access object chosen once in the
 * constructor. These cover existence check, delete, batch delete, listing, saving a header with
 * its product lines, product listing per storage, and audit. The choice follows SysCmnVar.DataTag
 * as in BLLStoresApplyAllocation: MYSQL in any letter case selects the MySql class name,
 * everything else the MsSql one. Results come back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Model.DistributionManage;
using SYS.Factory.DistributionManage;
using SYS.Interface.DistributionManage;

namespace SYS.Bll.DistributionManage
{
    /// <summary>
    /// 业务逻辑类BLLTissueAgencyStorageAllocation 的摘要说明。
    /// </summary>
    public class BLLTissueAgencyStorageAllocation
    {
        /// <summary>
        /// Set only in the constructor; every method calls through this one instance.
        /// </summary>
        private readonly ITissueAgencyStorageAllocation dal;
        public BLLTissueAgencyStorageAllocation()
        {
            // A null DataTag throws NullReferenceException here, before any data access is
            // attempted.
            if (SysCmnVar.DataTag.ToUpper() == "MYSQL")
            {
                dal = (ITissueAgencyStorageAllocation)FacTissueAgencyStorageAllocation.CreateObject("MySql.DistributionManage.DacTissueAgencyStorageAllocation");
               
            }
            else
            {
                // The cast throws InvalidCastException if the created object does not implement
                // ITissueAgencyStorageAllocation.
                dal = (ITissueAgencyStorageAllocation)FacTissueAgencyStorageAllocation.CreateObject("MsSql.DistributionManage.DacTissueAgencyStorageAllocation");
               
            }
        }

        public bool Exists(string Allocation_id)
        {
           return dal.Exists(Allocation_id);
        }

        public int Delete(string Allocation_id)
        {
          return dal.Delete(Allocation_id);
        }

        /// <summary>
        /// The list is a single string parsed by the data layer, not a collection checked here.
        /// </summary>
        public int DeleteList(string Allocation_idlist )
        {
            return dal.DeleteList(Allocation_idlist);
        }

        public DataTable GetTissueAgencyStorageAllocationDt(ModelTissueAgencyStorageAllocation model)
        {
            return dal.GetTissueAgencyStorageAllocationDt(model);
        }

        public string SaveTissueAgencyStorageAllocation(ModelTissueAgencyStorageAllocation ModelMain, List<ModelTissueAgencyStorageAllocationProducts> ModelProductList)
        {
            return dal.SaveTissueAgencyStorageAllocation(ModelMain,ModelProductList);
        }

        /// <summary>
        /// storage_id is passed next to the model, not inside it, and both go to the data layer
        /// unchanged.
        /// </summary>
        public DataTable GetTissueAgencyStorageAllocationProductsList(ModelTissueAgencyStorageAllocation model,string storage_id)
        {
            return dal.GetTissueAgencyStorageAllocationProductsList(model, storage_id);
        }

        /// <summary>
        /// Returns the data layer's int unchanged; the caller decides what it means.
        /// </summary>
        public int AuditTissueAgencyStorageAllocation(ModelTissueAgencyStorageAllocation model)
        {
            return dal.AuditTissueAgencyStorageAllocation(model);
        }
    }
}
