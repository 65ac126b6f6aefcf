/*
 * Exposes store allocation-request operations by forwarding each call to a data-access object.
 * These cover existence check, delete, batch delete, saving a header with its product lines,
 * listings, and the apply, back and confirm audit steps. The constructor picks that object once
 * from SysCmnVar.DataTag, so every later call on the same instance goes to the same database
 * implementation. No method adds checks or changes the values it passes in or returns.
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
    /// 业务逻辑类BLLStoresApplyAllocation 的摘要说明。
    /// </summary>
    public class BLLStoresApplyAllocation
    {
        /// <summary>
        /// Assigned only in the constructor and never replaced; every public method calls through
        /// it.
        /// </summary>
        private readonly IStoresApplyAllocation dal;
        /// <summary>
        /// The choice reads SysCmnVar.DataTag at construction time, so changing DataTag later does
        /// not affect instances already created.
        /// </summary>
        public BLLStoresApplyAllocation()
        {
            // ToUpper makes the test case-insensitive, so any letter case of MYSQL matches and
            // every other value takes the MsSql branch; a null DataTag throws
            // NullReferenceException here.
            if (SysCmnVar.DataTag.ToUpper() == "MYSQL")
            {
                // The explicit cast throws InvalidCastException if the created object does not
                // implement IStoresApplyAllocation.
                dal = (IStoresApplyAllocation)FacStoresApplyAllocation.CreateObject("MySql.DistributionManage.DacStoresApplyAllocation");
               
            }
            else
            {
                dal = (IStoresApplyAllocation)FacStoresApplyAllocation.CreateObject("MsSql.DistributionManage.DacStoresApplyAllocation");
               
            }
        }

        public bool Exists(string ApplyAllocation_id)
        {
           return dal.Exists(ApplyAllocation_id);
        }

        /// <summary>
        /// Returns the data layer's int unchanged; this class gives it no meaning.
        /// </summary>
        public int Delete(string ApplyAllocation_id)
        {
          return dal.Delete(ApplyAllocation_id);
        }

        /// <summary>
        /// The whole id list arrives as one string, so its separator and format are whatever the
        /// data-access implementation parses.
        /// </summary>
        public int DeleteList(string ApplyAllocation_idlist)
        {
            return dal.DeleteList(ApplyAllocation_idlist);
        }

        public DataTable GetStoresApplyAllocationDt(ModelStoresApplyAllocation model)
        {
            return dal.GetStoresApplyAllocationDt(model);
        }

        /// <summary>
        /// Header and product lines go down in a single call, so how they are stored together is
        /// decided by the data layer; the returned string is passed back as is.
        /// </summary>
        public string SaveStoresApplyAllocation(ModelStoresApplyAllocation ModelMain, List<ModelStoresApplyAllocationProducts> ModelProductList)
        {
            return dal.SaveStoresApplyAllocation(ModelMain,ModelProductList);
        }

        public DataTable GetStoresApplyAllocationProductsList(ModelStoresApplyAllocation model, string storage_id)
        {
            return dal.GetStoresApplyAllocationProductsList(model, storage_id);
        }

        public int AuditStoresApplyAllocation(ModelStoresApplyAllocation model)
        {
            return dal.AuditStoresApplyAllocation(model);
        }

        public DataTable GetStoresConfirmAllocationDt(ModelStoresApplyAllocation model)
        {
            return dal.GetStoresConfirmAllocationDt(model);
        }

        public int AuditStoresBackAllocation(ModelStoresApplyAllocation model) {
            return dal.AuditStoresBackAllocation(model);
        }

        /// <summary>
        /// outStorage_id is passed alongside the model rather than inside it.
        /// </summary>
        public int AuditStoresConfirmAllocation(ModelStoresApplyAllocation model, string outStorage_id)
        {
            return dal.AuditStoresConfirmAllocation(model,outStorage_id);
        }

        public DataTable GetStoresConfirmAllocationProductsList(ModelStoresApplyAllocation model, string storage_id)
        {
            return dal.GetStoresConfirmAllocationProductsList(model, storage_id);
        }

        /// <summary>
        /// Takes filters from both the store request model and the agency storage allocation model,
        /// so this search depends on BLLTissueAgencyStorageAllocation's model type too.
        /// </summary>
        public DataTable GetStoresSearchAllocationDt(ModelStoresApplyAllocation model, ModelTissueAgencyStorageAllocation modelTa)
        {
            return dal.GetStoresSearchAllocationDt(model, modelTa);
        }
    }
}
