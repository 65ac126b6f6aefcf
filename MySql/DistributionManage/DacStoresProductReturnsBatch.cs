using System.Collections.Generic;
using System.Linq;
using System.Data;
using MySql.WarehouseAllocate;
using SYS.Cmn.MySqlControl;
using SYS.Interface.DistributionManage;
using SYS.Model.DistributionManage;

namespace MySql.DistributionManage
{
    /// <summary>A store's product returns: saved, audited, then confirmed by the distributor (goods move back) or refused.</summary>
    public class DacStoresProductReturnsBatch : IStoresProductReturnsBatch
    {
        private static readonly AllocationDoc Doc = new AllocationDoc("tbl_StoresProductReturnsBatch",
            "tbl_StoresProductReturns", "productReturnsBatchID", "SR");

        public bool Exists(string productReturnsBatchID) { return Doc.Exists(productReturnsBatchID); }

        public int Delete(string productReturnsBatchID) { return Doc.DeleteList(productReturnsBatchID); }

        public int DeleteList(string productReturnsBatchIDlist) { return Doc.DeleteList(productReturnsBatchIDlist); }

        public DataTable GetProductReturnsBatchDt(ModelStoresProductReturnsBatch model) { return Doc.List(model); }

        public string SaveProductReturnsBatch(ModelStoresProductReturnsBatch ModelMain, List<ModelStoresProductReturns> ModelProductList)
        {
            return Doc.Save(ModelMain, ModelProductList);
        }

        /// <summary>
        /// The store's own changes: saved to audited or cancelled, audited back to saved. -2 once the distributor has
        /// confirmed or refused it, -1 where the state allows no such change, 1 done, 0 no such slip.
        /// </summary>
        public int SetProductReturnsBatchStatus(string productReturnsBatchID, string status)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                string cur = Doc.Get(s, productReturnsBatchID, "Status");
                if (cur == null) return 0;
                if (cur == "2" || cur == "3") return -2;
                if (!new[] { "01", "09", "10" }.Contains(cur + status)) return -1;
                int n = Doc.SetStatus(s, productReturnsBatchID, cur, status);
                s.Commit();
                return n;
            }
        }

        /// <summary>The name of the slip's status.</summary>
        public string GetProductReturnsBatchStatus(string returnsTypeID)
        {
            return (string)MySQLHelper.Scalar("select s.StatusName from tbl_StoresProductReturnsBatch h join tbl_AllocationStatus s "
                + "on s.Status=h.Status where h.productReturnsBatchID=@id", MySQLHelper.P("@id", returnsTypeID)) ?? "";
        }

        public DataTable GetProductReturnsList(ModelStoresProductReturns model, string storage_id)
        {
            return Doc.Lines(model, "l", storage_id);
        }

        /// <summary>Lines of the confirmed requests delivered to the store's storage_id.</summary>
        public DataTable GetStoresProductsList(ModelStoresApplyAllocationProducts model, string storage_id)
        {
            return DacStoresApplyAllocation.Doc.Lines(model, "l", storage_id, " and h.Status='2' and h.storage_id=@storage");
        }

        /// <summary>The distributor confirms (model.Status "2": the lines move from storage_id to inStorage_id) or refuses ("3") an audited slip.</summary>
        public int StoresReturnConfirm(ModelStoresProductReturnsBatch model)
        {
            string id = model.productReturnsBatchID;
            if (model.Status != "2" && model.Status != "3") return 0;
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                int n = Doc.SetStatus(s, id, "1", model.Status, model.Confirmer, "Confirmer", "ConfirmTime");
                if (n == 0) return 0;
                if (model.inStorage_id != null)
                    s.Execute("update tbl_StoresProductReturnsBatch set inStorage_id=@in where productReturnsBatchID=@id",
                        MySQLHelper.P("@in", model.inStorage_id), MySQLHelper.P("@id", id));
                if (model.Status == "2") Doc.Move(s, id, Doc.Get(s, id, "storage_id"), Doc.Get(s, id, "inStorage_id"));
                s.Commit();
                return n;
            }
        }

        /// <summary>Saved to audited.</summary>
        public int AuditStoresReturn(ModelStoresProductReturnsBatch model)
        {
            return Doc.SetStatus(model.productReturnsBatchID, "0", "1", model.Auditor, "Auditor", "AuditTime");
        }

        /// <summary>The confirmed requests whose goods a store can return to the distributor.</summary>
        public DataTable GetStoresDtByProductsReurns(ModelStoresApplyAllocation model)
        {
            return DacStoresApplyAllocation.Doc.List(model, " and h.Status='2'");
        }
    }
}
