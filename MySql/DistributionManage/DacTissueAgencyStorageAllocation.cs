/*
 * Keeps allocation orders that send goods from outStorage_id to an organisation's storage_id, with
 * every call going through one shared AllocationDoc. Save, list, delete and line queries pass
 * straight to it, while the audit runs the status change and the stock move in one session,
 * committing both only when the status change took hold.
 */
using System.Collections.Generic;
using System.Data;
using MySql.WarehouseAllocate;
using SYS.Cmn.MySqlControl;
using SYS.Interface.DistributionManage;
using SYS.Model.DistributionManage;

namespace MySql.DistributionManage
{
    /// <summary>Allocation orders to an organisation's storage: saved, then audited, which moves the goods.</summary>
    public class DacTissueAgencyStorageAllocation : ITissueAgencyStorageAllocation
    {
        /// <summary>
        /// One static instance, shared by every object of this class, names the header table, the
        /// line table and the key column that all the methods here use.
        /// </summary>
        private static readonly AllocationDoc Doc = new AllocationDoc("tbl_TissueAgencyStorageAllocation",
            "tbl_TissueAgencyStorageAllocation_products", "Allocation_id", "TA");

        public bool Exists(string Allocation_id) { return Doc.Exists(Allocation_id); }

        /// <summary>
        /// A single id goes through DeleteList as a one-item list.
        /// </summary>
        public int Delete(string Allocation_id) { return Doc.DeleteList(Allocation_id); }

        public int DeleteList(string Allocation_idlist) { return Doc.DeleteList(Allocation_idlist); }

        public DataTable GetTissueAgencyStorageAllocationDt(ModelTissueAgencyStorageAllocation model) { return Doc.List(model); }

        public string SaveTissueAgencyStorageAllocation(ModelTissueAgencyStorageAllocation ModelMain, List<ModelTissueAgencyStorageAllocationProducts> ModelProductList)
        {
            return Doc.Save(ModelMain, ModelProductList);
        }

        public DataTable GetTissueAgencyStorageAllocationProductsList(ModelTissueAgencyStorageAllocation model, string storage_id)
        {
            return Doc.Lines(model, "h", storage_id);
        }

        /// <summary>Saved to audited: the lines move out of outStorage_id into storage_id.</summary>
        public int AuditTissueAgencyStorageAllocation(ModelTissueAgencyStorageAllocation model)
        {
            string id = model.Allocation_id;
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // Only an order in status "0" is meant to move to "1". When SetStatus reports no
                // row changed, the method returns 0 before any stock moves and without reaching
                // Commit.
                int n = Doc.SetStatus(s, id, "0", "1", model.Auditor, "Auditor", "AuditTime");
                if (n == 0) return 0;
                // Both warehouse ids are read from the header inside the same session, after the
                // status change.
                Doc.Move(s, id, Doc.Get(s, id, "outStorage_id"), Doc.Get(s, id, "storage_id"));
                s.Commit();
                return n;
            }
        }
    }
}
