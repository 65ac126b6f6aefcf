/*
 * Stores stocktaking batches: a header in tbl_StorageCheckBatch, product lines in
 * tbl_StorageCheckProduct and damage lines in tbl_StorageCheckProductDamage. Create and Change
 * write the header and replace the lines in one transaction through SaveLines; Register and
 * ExcelAdd set status '1' before that. Enter records each counted line's book stock and then
 * overwrites tbl_stocksdetail with the counts through SetStock, and EnterCancel writes the
 * recorded book quantities back. Audit marks lines and closes the batch as '3' once no line is
 * open. Status locks the header row so each status check and the writes after it belong to one
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.GoodsWarehouse;
using SYS.Model.GoodsWarehouse;
using SYS.Model.ProductsComm;
using MySql.ProductsComm;

namespace MySql.GoodsWarehouse
{
    /// <summary>
    /// Stocktaking batches. checkStatus '0' planned, '1' registered, '2' entered (stock set to the counts), '3' audited;
    /// checkType '0' all stock of the warehouse, '1' the planned products. Line AuditStatus '0' open, '1' passed, '2' refused.
    /// </summary>
    public class dacmyStorageCheckBatch : iStorageCheckBatch
    {
        /// <summary>
        /// These names are used for the session's Insert and Update; the SQL strings in this class
        /// spell the same table names out.
        /// </summary>
        private const string Batch = "tbl_StorageCheckBatch", Lines = "tbl_StorageCheckProduct", Damage = "tbl_StorageCheckProductDamage";

        private static MySqlParameter Id(string id)
        {
            return MySQLHelper.P("@id", id);
        }

        /// <summary>
        /// "for update" locks the header row until the transaction ends, so two Enter or
        /// EnterCancel calls on the same batch run one after the other and the second sees the
        /// status the first wrote.
        /// </summary>
        private static string Status(MySqlSession s, string id)
        {
            return (string)s.Scalar("select checkStatus from tbl_StorageCheckBatch where checkBatchID=@id for update", Id(id));
        }

        private static void SaveLines(MySqlSession s, string id, List<modStorageCheckProduct> lines, List<modStorageCheckProductDamage> damage)
        {
            // The lines are always deleted and rewritten, so a null or empty list leaves the batch
            // with no lines.
            s.Execute("delete from tbl_StorageCheckProduct where checkBatchID=@id", Id(id));
            foreach (modStorageCheckProduct line in lines ?? new List<modStorageCheckProduct>())
            {
                // The batch id overwrites whatever the line carried, so every line belongs to this
                // header.
                line.checkBatchID = id;
                s.Insert(Lines, line);
            }
            // A null damage list leaves the stored damage lines untouched, while an empty list
            // clears them; Add and Update pass null, and Register and ExcelAdd pass a list.
            if (damage == null) return;
            s.Execute("delete from tbl_StorageCheckProductDamage where checkBatchID=@id", Id(id));
            foreach (modStorageCheckProductDamage d in damage)
            {
                d.checkBatchID = id;
                s.Insert(Damage, d);
            }
        }

        /// <summary>
        /// more runs inside the same transaction after the lines are saved, and its result becomes
        /// the return value; without it the result is 1.
        /// </summary>
        private static int Create(modStorageCheckBatch model, List<modStorageCheckProduct> lines, List<modStorageCheckProductDamage> damage,
            Func<MySqlSession, int> more = null)
        {
            // Without an id a new one with prefix "PD" is generated and written back to the model,
            // so the caller can read it.
            if (string.IsNullOrEmpty(model.checkBatchID)) model.checkBatchID = dacTableList.NewId("PD");
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                s.Insert(Batch, model);
                SaveLines(s, model.checkBatchID, lines, damage);
                int n = more == null ? 1 : more(s);
                s.Commit();
                return n;
            }
        }

        /// <summary>Changes a batch: header, then lines (and damage lines) replaced.</summary>
        private static int Change(modStorageCheckBatch model, List<modStorageCheckProduct> lines, List<modStorageCheckProductDamage> damage)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // When the header update reports no row, it returns 0 before Commit and before any
                // line is touched.
                if (s.Update(Batch, model, "checkBatchID") == 0) return 0;
                SaveLines(s, model.checkBatchID, lines, damage);
                s.Commit();
                return 1;
            }
        }

        private static DataTable Batches(modStorageCheckBathQuery q, string extra)
        {
            List<MySqlParameter> ps = new List<MySqlParameter>();
            // The left joins keep batches without lines (ProductCount 0). DiffNumber sums count
            // minus book, e.g. counts 10 and 8 against book 12 and 8 give -2; a line with a null
            // count or book adds nothing to the sum.
            return MySQLHelper.Query("select b.*, st.storage_name, count(l.checkProduct_id) ProductCount, "
                + "sum(l.checkNumber-l.stockNumber) DiffNumber from tbl_StorageCheckBatch b left join tbl_storage st on st.storage_id=b.storage_id "
                + "left join tbl_StorageCheckProduct l on l.checkBatchID=b.checkBatchID where 1=1" + extra + dacTableList.Filter(q, "b", ps)
                + " group by b.checkBatchID order by b.checkBatchID desc", ps.ToArray());
        }

        /// <summary>Batches of the filter.</summary>
        public DataTable GetList(modStorageCheckBathQuery spProductsQuery)
        {
            return Batches(spProductsQuery, "");
        }

        /// <summary>Entered and audited batches of the filter.</summary>
        public DataTable GetQueryList(modStorageCheckBathQuery spProductsQuery)
        {
            // Only statuses '2' (entered) and '3' (audited) are listed.
            return Batches(spProductsQuery, " and b.checkStatus in ('2','3')");
        }

        /// <summary>Products of the filter with the stock of its warehouse.</summary>
        public DataTable GetProductsList(modProductskQuery spProductsQuery)
        {
            // false keeps products that have no stock in the warehouse.
            return DacProductsComm.ProductsWithStock(spProductsQuery, false);
        }

        public int Add(modStorageCheckBatch model, List<modStorageCheckProduct> modelList)
        {
            return Create(model, modelList, null);
        }

        public int Update(modStorageCheckBatch model, List<modStorageCheckProduct> modelList)
        {
            return Change(model, modelList, null);
        }

        /// <summary>Removes a batch with its lines and damage lines.</summary>
        public int Delete(modStorageCheckBatch model)
        {
            // The multi-table delete uses left joins, so a batch without lines or damage lines is
            // still removed; the result is 1 when any row went.
            return MySQLHelper.Execute("delete b, l, d from tbl_StorageCheckBatch b left join tbl_StorageCheckProduct l on l.checkBatchID=b.checkBatchID "
                + "left join tbl_StorageCheckProductDamage d on d.checkBatchID=b.checkBatchID where b.checkBatchID=@id",
                Id(model.checkBatchID)) > 0 ? 1 : 0;
        }

        /// <summary>
        /// The batch's products next to the warehouse stock: the planned ones (checkType '1'), or also every product in
        /// stock there (checkType '0'); Planned 1 marks the planned ones.
        /// </summary>
        public DataTable GetBatchProducts(modStorageCheckBathQuery spProductsQuery)
        {
            // Joining tbl_products without a condition pairs the batch with every product, and the
            // where clause keeps the planned ones plus, for checkType '0', any product with
            // nonzero stock. E.g. planned A, warehouse holding B 5 and C 0: A comes with Planned 1
            // and stock 0, B with Planned 0, C is dropped.
            return MySQLHelper.Query("select p.products_id, p.products_encode, p.products_name, ifnull(sd.stocksdetail_Number,0) stocksdetail_Number, "
                + "max(l.products_id is not null) Planned from tbl_StorageCheckBatch b join tbl_products p "
                + "left join tbl_StorageCheckProduct l on l.checkBatchID=b.checkBatchID and l.products_id=p.products_id "
                + "left join tbl_stocksdetail sd on sd.storage_id=b.storage_id and sd.products_id=p.products_id "
                + "where b.checkBatchID=@id and (l.products_id is not null or b.checkType='0' and sd.stocksdetail_Number<>0) "
                + "group by p.products_id order by p.products_id", Id(spProductsQuery.checkBatchID));
        }

        private static DataTable ProList(string id, string products_id, string auditStatus)
        {
            // DiffNumber uses the book stock stored on the line after Enter and the current stock
            // before it, e.g. count 7 against 9 gives -2. A null or empty @p or @a means that
            // filter is off.
            return MySQLHelper.Query("select l.*, p.products_encode, p.products_name, p.products_Unit, sd.stocksdetail_Number, "
                + "l.checkNumber-ifnull(l.stockNumber,sd.stocksdetail_Number) DiffNumber from tbl_StorageCheckProduct l "
                + "join tbl_StorageCheckBatch b on b.checkBatchID=l.checkBatchID left join tbl_products p on p.products_id=l.products_id "
                + "left join tbl_stocksdetail sd on sd.storage_id=b.storage_id and sd.products_id=l.products_id where l.checkBatchID=@id "
                + "and (ifnull(@p,'')='' or l.products_id=@p) and (ifnull(@a,'')='' or l.AuditStatus=@a) order by l.products_id",
                Id(id), MySQLHelper.P("@p", products_id), MySQLHelper.P("@a", auditStatus));
        }

        /// <summary>The batch's lines with the book stock and the counted quantity.</summary>
        public DataTable GetRegisterProList(string checkBatchID)
        {
            // No product or audit status filter: every line of the batch.
            return ProList(checkBatchID, null, null);
        }

        public DataTable GetAuditProList(string checkBatchID, string products_id, string AuditStatus)
        {
            return ProList(checkBatchID, products_id, AuditStatus);
        }

        public DataTable GetQueryProList(string checkBatchID, string products_id, string AuditStatus)
        {
            return ProList(checkBatchID, products_id, AuditStatus);
        }

        /// <summary>Registers the counts and damage lines of a batch (status '1').</summary>
        public int Register(modStorageCheckBatch model, List<modStorageCheckProduct> modelList, List<modStorageCheckProductDamage> modelDamageList)
        {
            // Status and time are set on the model so the header update in Change writes them; the
            // previous status is not checked here.
            model.checkStatus = "1";
            model.RegisterTime = DateTime.Now;
            // A list is always passed, so the damage lines are replaced, and a null list clears
            // them.
            return Change(model, modelList, modelDamageList ?? new List<modStorageCheckProductDamage>());
        }

        /// <summary>The product's supplier.</summary>
        public DataTable Getproducts_suppliers(string products_id)
        {
            // Inner join: a product without a manufacturer gives no row.
            return MySQLHelper.Query("select m.manufacturers_id, m.manufacturers_code, m.manufacturers_name from tbl_products p "
                + "join tbl_manufacturers m on m.manufacturers_id=p.manufacturers_id where p.products_id=@p", MySQLHelper.P("@p", products_id));
        }

        /// <summary>The damage lines (supplier and production batch) of a product in the batch.</summary>
        public DataTable GetManufacturersBacth(string checkBatchID, string products_id)
        {
            // Left join: damage lines without a known manufacturer keep a null name.
            return MySQLHelper.Query("select d.*, m.manufacturers_name from tbl_StorageCheckProductDamage d left join tbl_manufacturers m "
                + "on m.manufacturers_id=d.manufacturers_id where d.checkBatchID=@id and d.products_id=@p", Id(checkBatchID), MySQLHelper.P("@p", products_id));
        }

        /// <summary>Sets the stock of each counted product to its count, keeping the book quantity on the line (status '2').</summary>
        public int Enter(string checkBatchID, string Inputer, string operatTissueID)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // Only a registered batch can be entered; otherwise it returns 0 without
                // committing anything.
                if (Status(s, checkBatchID) != "1") return 0;
                // The book stock must be stored before SetStock overwrites it, or EnterCancel
                // could not restore it; a product with no stock row is recorded as 0. Lines with a
                // null count are skipped here and in SetStock, so their stock stays as it was.
                s.Execute("update tbl_StorageCheckProduct l join tbl_StorageCheckBatch b on b.checkBatchID=l.checkBatchID left join tbl_stocksdetail sd "
                    + "on sd.storage_id=b.storage_id and sd.products_id=l.products_id set l.stockNumber=ifnull(sd.stocksdetail_Number,0) "
                    + "where l.checkBatchID=@id and l.checkNumber is not null", Id(checkBatchID));
                // E.g. book 12 and count 10: the stock row becomes 10 and the line keeps
                // stockNumber 12.
                SetStock(s, checkBatchID, "l.checkNumber");
                s.Execute("update tbl_StorageCheckBatch set checkStatus='2', EnterMan=@man, EnterTime=now(), EnterTissueID=@t where checkBatchID=@id",
                    Id(checkBatchID), MySQLHelper.P("@man", Inputer), MySQLHelper.P("@t", operatTissueID));
                s.Commit();
                return 1;
            }
        }

        private static void SetStock(MySqlSession s, string id, string column)
        {
            // The upsert relies on a unique key over warehouse and product; a missing stock row is
            // inserted with only its number. column is spliced into the SQL and receives only the
            // two line column names used here.
            s.Execute("insert into tbl_stocksdetail (storage_id, products_id, stocksdetail_Number) select b.storage_id, l.products_id, " + column
                + " from tbl_StorageCheckProduct l join tbl_StorageCheckBatch b on b.checkBatchID=l.checkBatchID where l.checkBatchID=@id "
                + "and l.checkNumber is not null on duplicate key update stocksdetail_Number=values(stocksdetail_Number)", Id(id));
        }

        /// <summary>Undoes an entry that is not audited: the stock goes back to the book quantities (status '1').</summary>
        public int EnterCancel(string checkBatchID, string Inputer)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // Only an entered, not yet audited batch can be undone.
                if (Status(s, checkBatchID) != "2") return 0;
                // A product that had no stock row before Enter keeps a row, now with 0, since the
                // book quantity recorded was 0.
                SetStock(s, checkBatchID, "l.stockNumber");
                // EnterMan and EnterTime now hold who undid the entry; EnterTissueID keeps its
                // value.
                s.Execute("update tbl_StorageCheckBatch set checkStatus='1', EnterMan=@man, EnterTime=now() where checkBatchID=@id",
                    Id(checkBatchID), MySQLHelper.P("@man", Inputer));
                s.Commit();
                return 1;
            }
        }

        private static int Audit(MySqlSession s, modStorageCheckProductAudit m)
        {
            // Every line of the product in the batch gets the given status, and n counts the rows
            // changed.
            int n = s.Execute("update tbl_StorageCheckProduct set AuditStatus=@a, AuditMan=@man, AuditTime=now(), AuditRemark=@r "
                + "where checkBatchID=@id and products_id=@p", Id(m.checkBatchID), MySQLHelper.P("@p", m.products_id), MySQLHelper.P("@a", m.AuditStatus),
                MySQLHelper.P("@man", m.AuditMan), MySQLHelper.P("@r", m.AuditRemark));
            // Runs after each line; only an entered batch ('2') moves, and refused lines count as
            // closed as well as passed ones.
            s.Execute("update tbl_StorageCheckBatch set checkStatus='3' where checkBatchID=@id and checkStatus='2' and not exists "
                + "(select 1 from tbl_StorageCheckProduct where checkBatchID=@id and AuditStatus='0')", Id(m.checkBatchID));
            return n;
        }

        /// <summary>Audits one line; an entered batch is audited ('3') once no line is open.</summary>
        public int AuditOnePro(modStorageCheckProductAudit model)
        {
            return AuditBatch(new List<modStorageCheckProductAudit> { model });
        }

        /// <summary>Audits the lines in one transaction; the lines audited.</summary>
        public int AuditBatch(List<modStorageCheckProductAudit> ModelList)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                int n = 0;
                // The batch can reach '3' partway through the list; the later line updates still
                // apply because they do not check the batch status.
                foreach (modStorageCheckProductAudit m in ModelList) n += Audit(s, m);
                s.Commit();
                return n;
            }
        }

        /// <summary>Lines of the products (comma-separated ids) in this batch or in an open batch of the warehouse.</summary>
        public DataTable ExistPro(string products_idStr, string checkBatchID, string storage_id)
        {
            // Quotes and spaces are stripped so "'A', 'B'" becomes "A,B" for find_in_set. Lines
            // match in this batch or in any batch of the warehouse whose status is below '3'.
            return MySQLHelper.Query("select l.checkBatchID, l.products_id from tbl_StorageCheckProduct l join tbl_StorageCheckBatch b "
                + "on b.checkBatchID=l.checkBatchID where find_in_set(l.products_id, @ids) and (b.checkBatchID=@id or b.storage_id=@s and b.checkStatus<'3')",
                MySQLHelper.P("@ids", (products_idStr ?? "").Replace("'", "").Replace(" ", "")), Id(checkBatchID), MySQLHelper.P("@s", storage_id));
        }

        /// <summary>Creates a batch planning every product of the brands or categories (comma-separated ids); the lines added.</summary>
        public int BatchAdd(modStorageCheckBatch model, string brandOrcategories)
        {
            // The planned lines carry only batch and product, so their counts are null. The result
            // is the number of lines inserted; with no match it is 0, but the header is still
            // committed.
            return Create(model, null, null, s => s.Execute("insert into tbl_StorageCheckProduct (checkBatchID, products_id) select @id, products_id from tbl_products "
                + "where IsDeleted='0' and (find_in_set(ProductBrand_id, @s) or find_in_set(cargoclass_id, @s))",
                Id(model.checkBatchID), MySQLHelper.P("@s", (brandOrcategories ?? "").Replace("'", "").Replace(" ", ""))));
        }

        /// <summary>Creates a registered batch from the imported counts and damage lines.</summary>
        public int ExcelAdd(modStorageCheckBatch model, List<modStorageCheckProduct> modelList, List<modStorageCheckProductDamage> modelDamageList)
        {
            // Imported batches skip planning and start registered.
            model.checkStatus = "1";
            model.RegisterTime = DateTime.Now;
            return Create(model, modelList, modelDamageList);
        }

        /// <summary>The highest batch code.</summary>
        public string GetMax()
        {
            // max compares the ids as strings, so this is the lexically highest one.
            return (string)MySQLHelper.Scalar("select max(checkBatchID) from tbl_StorageCheckBatch");
        }
    }
}
