/*
 * Gives transfer orders their data access through one shared AllocationDoc, which the confirmation
 * class also uses to switch status and read warehouses. Saving, deleting, listing and line reads
 * are passed to it. Auditing goes from status "0" to "1" and records the auditor, and the query
 * joins each transfer to its confirmation.
 */
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.WarehouseAllocate;
using SYS.Model.WarehouseAllocate;

namespace MySql.WarehouseAllocate
{
    /// <summary>Transfer orders between warehouses: saved, audited, then confirmed by the receiving side.</summary>
    public class DacWarehouseAllocate : IWarehouseAllocate
    {
        /// <summary>
        /// Internal so that the confirmation class can drive this transfer's status and warehouse
        /// columns through the same instance.
        /// </summary>
        internal static readonly AllocationDoc Doc = new AllocationDoc("tbl_StoresWarehouseAllocate",
            "tbl_StoresWarehouseAllocate_products", "Allocation_id", "WA");

        public bool Exists(string Allocation_id) { return Doc.Exists(Allocation_id); }

        /// <summary>
        /// A single id goes through the same list path as DeleteList.
        /// </summary>
        public int Delete(string Allocation_id) { return Doc.DeleteList(Allocation_id); }

        public int DeleteList(string Allocation_idlist) { return Doc.DeleteList(Allocation_idlist); }

        public DataTable GetStoresWarehouseAllocateDt(ModelStoresWarehouseAllocate model) { return Doc.List(model); }

        public string SaveStoresWarehouseAllocate(ModelStoresWarehouseAllocate ModelMain, List<ModelStoresWarehouseAllocateproducts> ModelProductList)
        {
            return Doc.Save(ModelMain, ModelProductList);
        }

        public DataTable GetStoresWarehouseAllocateProductsList(ModelStoresWarehouseAllocate model, string storage_id)
        {
            return Doc.Lines(model, "h", storage_id);
        }

        /// <summary>Saved to audited.</summary>
        public int AuditStoresWarehouse(ModelStoresWarehouseAllocate model)
        {
            // Goes from status "0" to "1", handing SetStatus model.Auditor along with the Auditor
            // and AuditTime column names.
            return Doc.SetStatus(model.Allocation_id, "0", "1", model.Auditor, "Auditor", "AuditTime");
        }

        /// <summary>Transfers with their confirmation, filtered by both models.</summary>
        public DataTable GetStoresWarehouseAllocteQueryDt(ModelStoresWarehouseAllocate model, ModelStoresWarehouseAllocateConfirm modelConfirm)
        {
            List<MySqlParameter> ps = new List<MySqlParameter>();
            // The left join keeps unconfirmed transfers with null confirmation columns. Any
            // condition Filter adds for alias c sits in the where clause, however, and drops those
            // rows. Both filters append to the same parameter list.
            return MySQLHelper.Query("select h.*, c.Confirmer, c.ConfirmTime, c.Confirm_remark from tbl_StoresWarehouseAllocate h "
                + "left join tbl_StoresWarehouseAllocateConfirm c on c.Allocation_id=h.Allocation_id where 1=1"
                + AllocationDoc.Filter(model, "h", ps) + AllocationDoc.Filter(modelConfirm, "c", ps)
                + " order by h.InputTime desc, h.Allocation_id", ps.ToArray());
        }
    }
}
