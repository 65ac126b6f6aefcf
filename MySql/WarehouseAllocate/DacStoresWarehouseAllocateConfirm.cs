/*
 * Records and undoes the receiving side's confirmation of a transfer, using the transfer's shared
 * AllocationDoc to switch its status and read its warehouses. Saving and deleting each run in one
 * MySqlSession transaction that is committed only after every step. The status switch comes first
 * and gates the rest, then the rows and the stock move follow. A list delete calls the single
 * delete once per id, so each id gets its own transaction.
 */
using System.Collections.Generic;
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.WarehouseAllocate;
using SYS.Model.WarehouseAllocate;

namespace MySql.WarehouseAllocate
{
    /// <summary>
    /// The receiving side's confirmation of an audited transfer (same id): it moves its lines' quantities out of the
    /// transfer's out-warehouse into its in-warehouse and marks the transfer confirmed; deleting it undoes both.
    /// </summary>
    public class DacStoresWarehouseAllocateConfirm : IStoresWarehouseAllocateConfirm
    {
        /// <summary>
        /// Describes the confirmation's own header and line tables, keyed on Allocation_id like the
        /// transfer it confirms.
        /// </summary>
        private static readonly AllocationDoc Doc = new AllocationDoc("tbl_StoresWarehouseAllocateConfirm",
            "tbl_StoresWarehouseAllocateConfirm_products", "Allocation_id", "WC");
        private static readonly AllocationDoc Transfer = DacWarehouseAllocate.Doc;

        public bool Exists(string Allocation_id) { return Doc.Exists(Allocation_id); }

        public int Delete(string Allocation_id)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // When SetStatus changes no row, the method returns 0 before committing, and none
                // of the steps below run.
                if (Transfer.SetStatus(s, Allocation_id, "2", "1") == 0) return 0;
                // The in- and out-warehouses are passed in the reverse order of the save. The move
                // runs before the confirmation lines whose quantities it moves back are deleted.
                Doc.Move(s, Allocation_id, Transfer.Get(s, Allocation_id, "inStorage_id"), Transfer.Get(s, Allocation_id, "outStorage_id"));
                s.Execute("delete from tbl_StoresWarehouseAllocateConfirm_products where Allocation_id=@id", MySQLHelper.P("@id", Allocation_id));
                int n = s.Execute("delete from tbl_StoresWarehouseAllocateConfirm where Allocation_id=@id", MySQLHelper.P("@id", Allocation_id));
                s.Commit();
                return n;
            }
        }

        public int DeleteList(string Allocation_idlist)
        {
            int n = 0;
            // Quotes are stripped and each piece trimmed, so "'A1', 'B2'" deletes A1 and B2. An id
            // that fails adds 0 and does not undo ids already committed.
            foreach (string id in Allocation_idlist.Replace("'", "").Split(',')) n += Delete(id.Trim());
            return n;
        }

        /// <summary>Confirms an audited transfer; returns its id, or "0" where it is not audited.</summary>
        public string SaveStoresWarehouseAllocateConfirm(ModelStoresWarehouseAllocateConfirm ModelMain, List<ModelStoresWarehouseAllocateConfirmproducts> ModelProductList)
        {
            string id = ModelMain.Allocation_id;
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                if (Transfer.SetStatus(s, id, "1", "2") == 0) return "0";
                s.Insert("tbl_StoresWarehouseAllocateConfirm", ModelMain);
                foreach (ModelStoresWarehouseAllocateConfirmproducts line in ModelProductList)
                {
                    // The header's id overwrites whatever id the line carried.
                    line.Allocation_id = id;
                    s.Insert("tbl_StoresWarehouseAllocateConfirm_products", line);
                }
                // Runs after the header and lines are inserted, inside the same transaction,
                // moving quantities from the out-warehouse to the in-warehouse.
                Doc.Move(s, id, Transfer.Get(s, id, "outStorage_id"), Transfer.Get(s, id, "inStorage_id"));
                s.Commit();
                return id;
            }
        }

        public DataTable GetStoresWarehouseAllocateConfirmDt(ModelStoresWarehouseAllocateConfirm model) { return Doc.List(model); }

        public DataTable GetStoresWarehouseAllocateConfirmProductsList(ModelStoresWarehouseAllocateConfirm model, string storage_id)
        {
            return Doc.Lines(model, "h", storage_id);
        }
    }
}
