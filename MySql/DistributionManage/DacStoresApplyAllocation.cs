/*
 * Handles a store's allocation request through one shared AllocationDoc bound to
 * tbl_StoresApplyAllocation and its _products table, keyed by ApplyAllocation_id. Most methods
 * forward to that Doc. Status goes from "0" to "1" on audit, then from "1" to "2" on confirm or
 * from "1" to "3" on send-back. Confirmation runs its status change, out-storage write and stock
 * move on one MySqlSession before a single Commit. The search query merges these requests with
 * tbl_TissueAgencyStorageAllocation rows.
 */
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using MySql.WarehouseAllocate;
using SYS.Cmn.MySqlControl;
using SYS.Interface.DistributionManage;
using SYS.Model.DistributionManage;

namespace MySql.DistributionManage
{
    /// <summary>A store's request for goods: saved, audited, then confirmed from an out-warehouse (goods move) or sent back.</summary>
    public class DacStoresApplyAllocation : IStoresApplyAllocation
    {
        /// <summary>
        /// Doc is internal and static, so other classes in this assembly can reach the same table
        /// binding.
        /// </summary>
        internal static readonly AllocationDoc Doc = new AllocationDoc("tbl_StoresApplyAllocation",
            "tbl_StoresApplyAllocation_products", "ApplyAllocation_id", "SA");

        public bool Exists(string ApplyAllocation_id) { return Doc.Exists(ApplyAllocation_id); }

        /// <summary>
        /// A single id goes through DeleteList, so it is handled as a one-item list.
        /// </summary>
        public int Delete(string ApplyAllocation_id) { return Doc.DeleteList(ApplyAllocation_id); }

        public int DeleteList(string ApplyAllocation_idlist) { return Doc.DeleteList(ApplyAllocation_idlist); }

        public DataTable GetStoresApplyAllocationDt(ModelStoresApplyAllocation model) { return Doc.List(model); }

        public string SaveStoresApplyAllocation(ModelStoresApplyAllocation ModelMain, List<ModelStoresApplyAllocationProducts> ModelProductList)
        {
            return Doc.Save(ModelMain, ModelProductList);
        }

        public DataTable GetStoresApplyAllocationProductsList(ModelStoresApplyAllocation model, string storage_id)
        {
            return Doc.Lines(model, "h", storage_id);
        }

        /// <summary>Saved to audited.</summary>
        public int AuditStoresApplyAllocation(ModelStoresApplyAllocation model)
        {
            // Passes "0" and "1" as the from and to status, and names Auditor and AuditTime as the
            // columns stamped with model.Auditor.
            return Doc.SetStatus(model.ApplyAllocation_id, "0", "1", model.Auditor, "Auditor", "AuditTime");
        }

        /// <summary>The requests the supplying side sees: audited and after.</summary>
        public DataTable GetStoresConfirmAllocationDt(ModelStoresApplyAllocation model) { return Doc.List(model, " and h.Status<>'0'"); }

        /// <summary>Audited to sent back.</summary>
        public int AuditStoresBackAllocation(ModelStoresApplyAllocation model)
        {
            // The send-back also uses the confirmer columns, so a returned request records who
            // sent it back in Confirmer and ConfirmTime.
            return Doc.SetStatus(model.ApplyAllocation_id, "1", "3", model.Confirmer, "Confirmer", "ConfirmTime");
        }

        /// <summary>Audited to confirmed: the lines move out of outStorage_id into the request's storage.</summary>
        public int AuditStoresConfirmAllocation(ModelStoresApplyAllocation model, string outStorage_id)
        {
            string id = model.ApplyAllocation_id;
            // Every step below runs on session s, and Commit is reached only after all of them.
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // The status change comes first, so a request that is not in "1" stops the confirm
                // before any stock moves.
                int n = Doc.SetStatus(s, id, "1", "2", model.Confirmer, "Confirmer", "ConfirmTime");
                // When no row changed, the method returns before Commit, without writing
                // outStorage_id or moving anything.
                if (n == 0) return 0;
                // outStorage_id comes from the argument, not from the model.
                s.Execute("update tbl_StoresApplyAllocation set outStorage_id=@out where ApplyAllocation_id=@id",
                    MySQLHelper.P("@out", outStorage_id), MySQLHelper.P("@id", id));
                // Reads the request's storage_id within the same session and moves the lines from
                // outStorage_id into it.
                Doc.Move(s, id, outStorage_id, Doc.Get(s, id, "storage_id"));
                // The return value is the row count from the status change, not from the move.
                s.Commit();
                return n;
            }
        }

        public DataTable GetStoresConfirmAllocationProductsList(ModelStoresApplyAllocation model, string storage_id)
        {
            // Same line list as the apply side, but limited to headers past status "0", matching
            // GetStoresConfirmAllocationDt.
            return Doc.Lines(model, "h", storage_id, " and h.Status<>'0'");
        }

        /// <summary>Store requests and organisation allocations together, each filtered by its model.</summary>
        public DataTable GetStoresSearchAllocationDt(ModelStoresApplyAllocation model, ModelTissueAgencyStorageAllocation modelTa)
        {
            // Both Filter calls add to this one list, which is passed once for the whole union.
            List<MySqlParameter> ps = new List<MySqlParameter>();
            // Both branches select these same columns in the same order after their id, because
            // union all needs matching column counts.
            const string cols = " TissueID, storage_id, outStorage_id, Status, Inputer, InputTime from ";
            // The first branch names the columns DocType and Doc_id, and union all uses those
            // names for the whole result, so ordering by Doc_id covers both sources. The values
            // 'apply' and 'allocation' mark where each row came from.
            return MySQLHelper.Query("select 'apply' DocType, ApplyAllocation_id Doc_id," + cols + "tbl_StoresApplyAllocation h where 1=1"
                + AllocationDoc.Filter(model, "h", ps) + " union all select 'allocation', Allocation_id," + cols
                + "tbl_TissueAgencyStorageAllocation t where 1=1" + AllocationDoc.Filter(modelTa, "t", ps)
                + " order by InputTime desc, Doc_id", ps.ToArray());
        }
    }
}
