/*
 * Handles stock transfers between warehouses as headers in tbl_StorageAllocation with lines in
 * tbl_StorageAllocationProducts. Save and delete change header and lines together in one session.
 * The audit first switches a new document to '1' with a guarded update; only when that row changes
 * does it post the grouped line quantities out of one warehouse and into the other. Stock figures
 * come from tbl_stocksdetail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.GoodsWarehouse;
using SYS.Model.GoodsWarehouse;

namespace MySql.GoodsWarehouse
{
    /// <summary>
    /// Stock moves from OutStorage_id to InStorage_id; allocation_Status '0' new, '1' audited (the stock moved).
    /// </summary>
    public class DacStorageAllocation : IStorageAllocation
    {
        private static MySqlParameter Id(string id)
        {
            return MySQLHelper.P("@id", id);
        }

        public bool Exists(string allocation_id)
        {
            return MySQLHelper.Exists("select count(*) from tbl_StorageAllocation where allocation_id=@id", Id(allocation_id));
        }

        /// <summary>Removes a document with its lines.</summary>
        public int Delete(string allocation_id)
        {
            return DeleteList(allocation_id);
        }

        /// <summary>Removes the documents (comma-separated ids, quoted or not) with their lines; the documents removed.</summary>
        public int DeleteList(string Allocation_idlist)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // Quotes and spaces are stripped so find_in_set can split on commas; for example
                // "'A1', 'A2'" becomes "A1,A2". A null list becomes "", which matches no id.
                MySqlParameter ids = MySQLHelper.P("@ids", (Allocation_idlist ?? "").Replace("'", "").Replace(" ", ""));
                // Lines go first, and only the deleted headers are counted in the result.
                s.Execute("delete from tbl_StorageAllocationProducts where find_in_set(allocation_id, @ids)", ids);
                int n = s.Execute("delete from tbl_StorageAllocation where find_in_set(allocation_id, @ids)", ids);
                s.Commit();
                return n;
            }
        }

        /// <summary>Documents of the filter (the model's non-empty text members) with the names of both warehouses.</summary>
        public DataTable GetStorageAllocationDt(ModelStorageAllocation model)
        {
            List<MySqlParameter> ps = new List<MySqlParameter>();
            // Filter appends its conditions and fills ps before ps.ToArray() runs, because
            // arguments are evaluated left to right.
            return MySQLHelper.Query("select h.*, o.storage_name OutStorage_name, i.storage_name InStorage_name from tbl_StorageAllocation h "
                + "left join tbl_storage o on o.storage_id=h.OutStorage_id left join tbl_storage i on i.storage_id=h.InStorage_id where 1=1"
                + dacTableList.Filter(model, "h", ps) + " order by h.allocation_id desc", ps.ToArray());
        }

        /// <summary>
        /// Header and lines in one transaction: a new document (no or unknown id) is created, a known one is
        /// changed with its lines replaced. The document's id.
        /// </summary>
        public string SaveStorageAllocation(ModelStorageAllocation ModelMain, List<ModelStorageAllocationProducts> ModelProductList)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // "for update" locks an existing header for the rest of the session. st is null
                // both for an empty id and for an id not in the table.
                object st = string.IsNullOrEmpty(ModelMain.allocation_id) ? null
                    : s.Scalar("select allocation_Status from tbl_StorageAllocation where allocation_id=@id for update", Id(ModelMain.allocation_id));
                if (st == null)
                {
                    // A new id is made only when none was given; an unknown id is inserted as
                    // given.
                    if (string.IsNullOrEmpty(ModelMain.allocation_id)) ModelMain.allocation_id = dacTableList.NewId("DB");
                    s.Insert("tbl_StorageAllocation", ModelMain);
                }
                else s.Update("tbl_StorageAllocation", ModelMain, "allocation_id");
                // Old lines are removed on both paths, so the saved lines are exactly
                // ModelProductList. A null list leaves the document with no lines.
                s.Execute("delete from tbl_StorageAllocationProducts where allocation_id=@id", Id(ModelMain.allocation_id));
                foreach (ModelStorageAllocationProducts line in ModelProductList ?? new List<ModelStorageAllocationProducts>())
                {
                    // Each line takes the header's id, including one just generated.
                    line.allocation_id = ModelMain.allocation_id;
                    s.Insert("tbl_StorageAllocationProducts", line);
                }
                s.Commit();
                // The id is returned so a caller that sent none learns the new one.
                return ModelMain.allocation_id;
            }
        }

        /// <summary>The document's lines (model.allocation_id, optionally one products_id) with the stock in storage_id.</summary>
        public DataTable GetStorageAllocationProductsList(ModelStorageAllocationProducts model, string storage_id)
        {
            // Missing stock shows as 0 through the left join. A null or empty products_id returns
            // all the document's lines.
            return MySQLHelper.Query("select l.*, p.products_encode, p.products_name, p.products_Unit, ifnull(sd.stocksdetail_Number,0) stocksdetail_Number "
                + "from tbl_StorageAllocationProducts l left join tbl_products p on p.products_id=l.products_id left join tbl_stocksdetail sd "
                + "on sd.storage_id=@s and sd.products_id=l.products_id where l.allocation_id=@id and (ifnull(@p,'')='' or l.products_id=@p) "
                + "order by l.products_id", Id(model.allocation_id), MySQLHelper.P("@p", model.products_id), MySQLHelper.P("@s", storage_id));
        }

        /// <summary>Audits a new document and moves its stock out of OutStorage_id into InStorage_id; 1, or 0 where not new.</summary>
        public int AuditStorageAllocation(ModelStorageAllocation model)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // The status test inside the update guards the audit: a document already at '1',
                // or unknown, changes 0 rows and returns 0 before any stock moves or Commit.
                // AuditMan falls back to Inputer.
                if (s.Execute("update tbl_StorageAllocation set allocation_Status='1', AuditMan=@man, AuditTime=now() where allocation_id=@id "
                    + "and allocation_Status='0'", Id(model.allocation_id), MySQLHelper.P("@man", model.AuditMan ?? model.Inputer)) == 0) return 0;
                // This shared tail groups the lines per product and joins the out warehouse's
                // stock row, from which both postings take their price.
                string lines = " from tbl_StorageAllocation h join tbl_StorageAllocationProducts l on l.allocation_id=h.allocation_id "
                    + "left join tbl_stocksdetail o on o.storage_id=h.OutStorage_id and o.products_id=l.products_id where h.allocation_id=@id group by l.products_id";
                // Two lines of one product with 3 and 2 post -5 to OutStorage_id. The price is
                // that warehouse's stock price, or 0 when it has no row.
                dacTableList.AddStock(s, "select max(h.OutStorage_id), l.products_id, -sum(l.allocation_Number), ifnull(max(o.stocksdetail_Price),0)" + lines, false, Id(model.allocation_id));
                // The same 5 goes into InStorage_id at the out warehouse's price. When the out
                // warehouse has no stock row, the lines' highest products_Price is used instead.
                dacTableList.AddStock(s, "select max(h.InStorage_id), l.products_id, sum(l.allocation_Number), ifnull(max(o.stocksdetail_Price),max(l.products_Price))" + lines,
                    false, Id(model.allocation_id));
                s.Commit();
                // A passed audit returns 1 whatever the number of lines.
                return 1;
            }
        }
    }
}
