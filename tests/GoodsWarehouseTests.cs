/*
 * Integration tests for the warehouse business classes: stock-in and stock-out documents,
 * stocktaking batches and storage allocations, run against a live database. Document() adds a
 * one-line P001 document, and Stock() reads the current count through ProductsCount. Most tests
 * start with a fresh storage code and confirm a stock-in of 10 to seed stock. As the asserts show,
 * AuditData with "1" submits without moving stock, "2" confirms and moves it, and "0" undoes a
 * confirm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYS.Bll.GoodsWarehouse;
using SYS.Bll.ProductsComm;
using SYS.Cmn.MySqlControl;
using SYS.Interface.GoodsWarehouse;
using SYS.Model.GoodsWarehouse;
using SYS.Model.ProductsComm;
using Xunit;

namespace Tests
{
    public class GoodsWarehouseTests
    {
        private static string Code()
        {
            return "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>How many live products match; other tests add products.</summary>
        private static int Live(string where)
        {
            // The where text is appended after an AND and is not escaped, so callers pass a
            // complete condition such as "1=1".
            return Convert.ToInt32(MySQLHelper.Scalar("select count(*) from tbl_products where IsDeleted='0' and " + where));
        }

        private static int Stock(string storage, string product)
        {
            // ProductsCount returns an int, so stock is compared as a whole number.
            return new bllInOutInventory().ProductsCount(storage, product, null);
        }

        /// <summary>A new stock-in (tag "1") or stock-out ("2") of P001 in the warehouse.</summary>
        private static modInOutInventory Document(bllInOutInventory bll, string storage, string tag, decimal number, decimal price)
        {
            // The unit count is 1, so InOutNumber equals InOutUnitNumber.
            modInOutInventory doc = new modInOutInventory { InOutInventory_id = Code(), TissueID = "01", storage_id = storage,
                InOutInventoryTag = tag, InOutInventoryType = "01", InOutInventoryTypeName = "Test", InOutInventoryTime = DateTime.Now, Inputer = "admin" };
            // The add is asserted here, so every caller fails at once if the document is not
            // saved.
            Assert.True(bll.Add(doc, new List<modInOutInventory_products> { new modInOutInventory_products { products_id = "P001",
                products_ioUnit = "piece", products_ioUnitCount = 1, InOutUnitNumber = number, InOutNumber = number, products_SstockPrice = price } }));
            return doc;
        }

        [Fact]
        public void InOut_audit_of_a_stock_in_raises_stock_sets_its_cost_and_undo_restores_it()
        {
            bllInOutInventory bll = new bllInOutInventory();
            string storage = Code();
            modInOutInventory doc = Document(bll, storage, "1", 10, 2.5m);
            doc.InOutInventoryRemark = "changed";
            // The update replaces the line's quantity of 10 with 12. The later confirm therefore
            // raises stock to 12, not 10.
            Assert.True(bll.Update(doc, new List<modInOutInventory_products> { new modInOutInventory_products { products_id = "P001", InOutNumber = 12, products_SstockPrice = 2.5m } }));
            string where = "InOutInventory_id='" + doc.InOutInventory_id + "'";
            modInOutInventory read = bll.GetModelList(where).Single();
            Assert.Equal("changed", read.InOutInventoryRemark);
            Assert.Equal("0", read.InOutInventoryauditResult);

            // Submitting returns 1 but leaves stock at 0.
            Assert.Equal(1, bll.AuditData(doc, "1"));
            Assert.Equal(0, Stock(storage, "P001"));
            Assert.Equal(1, bll.AuditData(doc, "2"));
            Assert.Equal(12, Stock(storage, "P001"));
            // A second confirm returns 0 and moves nothing.
            Assert.Equal(0, bll.AuditData(doc, "2"));
            // Single() asserts that the storage has exactly one stock row. Its cost is the line's
            // products_SstockPrice of 2.5.
            DataRow row = new bllMerchandiseInventoryQuery().GetDataList(new modProductskQuery { storage_id = storage }).Rows.Cast<DataRow>().Single();
            Assert.Equal(2.5m, (decimal)row["stocksdetail_Price"]);

            // Undoing the confirm takes the 12 back out, leaving 0. After that the document can be
            // deleted.
            Assert.Equal(1, bll.AuditData(doc, "0"));
            Assert.Equal(0, Stock(storage, "P001"));
            Assert.True(bll.Delete(doc));
            Assert.Equal(0, bll.GetRecordCount(where));
        }

        [Fact]
        public void InOut_submit_of_a_confirmed_document_changes_nothing()
        {
            bllInOutInventory bll = new bllInOutInventory();
            string storage = Code();
            modInOutInventory doc = Document(bll, storage, "1", 10, 2);
            Assert.Equal(1, bll.AuditData(doc, "2"));
            // Once a document is confirmed, a submit returns 0, stock stays 10 and the audit
            // result stays "2".
            Assert.Equal(0, bll.AuditData(doc, "1"));
            Assert.Equal(10, Stock(storage, "P001"));
            Assert.Equal("2", bll.GetModelList("InOutInventory_id='" + doc.InOutInventory_id + "'").Single().InOutInventoryauditResult);
        }

        [Fact]
        public void InOut_audit_of_a_stock_out_lowers_stock_and_the_records_show_both()
        {
            bllInOutInventory bll = new bllInOutInventory();
            string storage = Code();
            // A confirmed stock-in of 10 less a confirmed stock-out of 4 leaves 6.
            bll.AuditData(Document(bll, storage, "1", 10, 2), "2");
            modInOutInventory output = Document(bll, storage, "2", 4, 2);
            Assert.Equal(1, bll.AuditData(output, "2"));
            Assert.Equal(6, Stock(storage, "P001"));

            bllMerchandiseInventoryQuery query = new bllMerchandiseInventoryQuery();
            modProductskQuery filter = new modProductskQuery { storage_id = storage, products_name = "Crack" };
            // One record list shows the stock-in quantity of 10. The other holds only the
            // stock-out document.
            Assert.Equal(10m, (decimal)query.GetlibraryRecordList(filter).Rows[0]["InOutNumber"]);
            Assert.Equal(output.InOutInventory_id, query.GetStorageRecordList(filter).Rows.Cast<DataRow>().Single()["InOutInventory_id"]);
            DataRow view = bll.GetInOutInventoryDataList(new modInOutInventory { storage_id = storage }).Rows.Cast<DataRow>().Single();
            // The summary row shows in 10, out 4 and balance 6. Convert.ToDecimal lets the
            // comparison ignore each column's numeric type.
            Assert.Equal(new[] { 10m, 4m, 6m }, new[] { view["InNumber"], view["OutNumber"], view["stocksdetail_Number"] }.Select(Convert.ToDecimal));
        }

        [Fact]
        public void InOut_lists_pages_and_product_pickers()
        {
            bllInOutInventory bll = new bllInOutInventory();
            string storage = Code();
            modInOutInventory doc = Document(bll, storage, "1", 3, 2);
            bll.AuditData(doc, "2");
            string where = "storage_id='" + storage + "'";
            // Top 1 ordered by InputTime descending returns the document just added.
            Assert.Equal(doc.InOutInventory_id, bll.GetList(1, where, "InputTime desc").Tables[0].Rows[0]["InOutInventory_id"]);
            Assert.Single(bll.GetListByPage(where, "", 1, 10).Tables[0].Rows);
            Assert.Contains(bll.GetAllList().Tables[0].Rows.Cast<DataRow>(), r => (string)r["InOutInventory_id"] == doc.InOutInventory_id);
            Assert.NotNull(bll.GetModel());

            modProductskQuery filter = new modProductskQuery { storage_id = storage, cargoclass_id = "C01" };
            // The picker is expected to list every live product whose class starts with C01. For
            // the same filter, DataTableGetSelectProducts returns only P001.
            Assert.Equal(Live("cargoclass_id like 'C01%'"), bll.GetSelectProductsDataList(filter, "202401").Rows.Count);
            Assert.Equal("P001", bll.DataTableGetSelectProducts(filter).Rows.Cast<DataRow>().Single()["products_id"]);
            BLLProductsComm comm = new BLLProductsComm();
            Assert.Equal(Live("cargoclass_id like 'C01%'"), comm.GetProductsList(filter).Rows.Count);
            // The stock-order list shows the 3 from the confirmed stock-in.
            Assert.Equal(3m, (decimal)comm.GetStockOrderProductsList(filter).Rows.Cast<DataRow>().Single()["stocksdetail_Number"]);
        }

        [Fact]
        public void InOut_product_lines_are_added_changed_and_paged()
        {
            bllInOutInventory_products bll = new bllInOutInventory_products();
            // Lines are added under a random document id that has no head row.
            string doc = Code(), where = "InOutInventory_id='" + doc + "'";
            Assert.True(bll.Add(new modInOutInventory_products { InOutInventory_id = doc, products_id = "P002", InOutNumber = 5 }));
            modInOutInventory_products line = bll.GetModelList(where).Single();
            line.InOutNumber = 7;
            Assert.True(bll.Update(line));
            Assert.Equal(7m, bll.GetModel().InOutNumber);
            Assert.Equal(1, bll.GetRecordCount(where));
            Assert.Single(bll.GetListByPage(where, "products_id", 1, 5).Tables[0].Rows);
            // Delete with no arguments is expected to remove this line, because the next query
            // finds none.
            Assert.True(bll.Delete());
            Assert.Empty(bll.GetList(1, where, "").Tables[0].Rows);
        }

        [Fact]
        public void Stocktaking_plan_register_entry_sets_stock_cancel_restores_and_audit()
        {
            bllStorageCheckBatch bll = new bllStorageCheckBatch();
            string storage = Code(), id = Code();
            // Seeds 10 of P001 in the new storage.
            new bllInOutInventory().AuditData(Document(new bllInOutInventory(), storage, "1", 10, 2), "2");
            modStorageCheckBatch batch = new modStorageCheckBatch { checkBatchID = id, storage_id = storage, TissueID = "01", checkType = "0", Inputer = "admin" };
            Assert.Equal(1, bll.Add(batch, new List<modStorageCheckProduct> { new modStorageCheckProduct { products_id = "P001" } }));
            batch.checkBatchName = "Count";
            // The update adds P002 alongside P001, giving the two batch products counted below.
            Assert.Equal(1, bll.Update(batch, new List<modStorageCheckProduct> { new modStorageCheckProduct { products_id = "P002" } }));
            Assert.Equal(2, bll.GetBatchProducts(new modStorageCheckBathQuery { checkBatchID = id }).Rows.Count);
            // Of the comma-separated list, only one product comes back for this storage.
            Assert.Single(bll.ExistPro("P002,P009", "", storage).Rows);
            Assert.Equal("Count", bll.GetList(new modStorageCheckBathQuery { storage_id = storage }).Rows[0]["checkBatchName"]);
            // Ordinal comparison: the largest batch id is at least the one just created.
            Assert.True(string.CompareOrdinal(bll.GetMax(), id) >= 0);
            Assert.Equal(Live("1=1"), bll.GetProductsList(new modProductskQuery { storage_id = storage }).Rows.Count);

            Assert.Equal(1, bll.Register(new modStorageCheckBatch { checkBatchID = id, RegisterMan = "admin" },
                new List<modStorageCheckProduct> { new modStorageCheckProduct { products_id = "P001", checkNumber = 7 } },
                new List<modStorageCheckProductDamage> { new modStorageCheckProductDamage { products_id = "P001", manufacturers_id = "M01", productionBatch = "L1", damageNumber = 1 } }));
            // A count of 7 against stock of 10 gives a difference of 7 − 10 = −3. The damage line
            // is kept separately.
            Assert.Equal(-3m, (decimal)bll.GetRegisterProList(id).Rows.Cast<DataRow>().Single()["DiffNumber"]);
            Assert.Equal("M01", bll.Getproducts_suppliers("P001").Rows[0]["manufacturers_id"]);
            Assert.Equal("L1", bll.GetManufacturersBacth(id, "P001").Rows[0]["productionBatch"]);

            // Entering sets stock to the counted 7. Cancelling restores 10, and entering again
            // after a cancel sets 7 once more.
            Assert.Equal(1, bll.Enter(id, "admin", "01"));
            Assert.Equal(7, Stock(storage, "P001"));
            Assert.Equal(1, bll.EnterCancel(id, "admin"));
            Assert.Equal(10, Stock(storage, "P001"));
            Assert.Equal(1, bll.Enter(id, "admin", "01"));
            Assert.Equal(7, Stock(storage, "P001"));

            // The one product awaits audit with status "0".
            Assert.Single(bll.GetAuditProList(id, "", "0").Rows);
            Assert.Equal(1, bll.AuditBatch(new List<modStorageCheckProductAudit> { new modStorageCheckProductAudit { checkBatchID = id, products_id = "P001", AuditStatus = "1", AuditMan = "admin" } }));
            // Once the audit is approved, the entry can no longer be cancelled, and the batch
            // status becomes "3".
            Assert.Equal(0, bll.EnterCancel(id, "admin"));
            Assert.Equal("3", bll.GetQueryList(new modStorageCheckBathQuery { checkBatchID = id }).Rows[0]["checkStatus"]);
            Assert.Equal("1", bll.GetQueryProList(id, "P001", "").Rows[0]["AuditStatus"]);
        }

        [Fact]
        public void Stocktaking_created_by_brand_or_from_excel_and_deleted()
        {
            bllStorageCheckBatch bll = new bllStorageCheckBatch();
            modStorageCheckBatch byBrand = new modStorageCheckBatch { checkBatchID = Code(), storage_id = "S01", checkType = "1" };
            // BatchAdd returns the number of products it put in the batch, expected to equal the
            // live products of brand B01.
            Assert.Equal(Live("ProductBrand_id='B01'"), bll.BatchAdd(byBrand, "B01"));
            Assert.Equal(1, bll.Delete(byBrand));
            Assert.Empty(bll.GetList(new modStorageCheckBathQuery { checkBatchID = byBrand.checkBatchID }).Rows);

            modStorageCheckBatch excel = new modStorageCheckBatch { checkBatchID = Code(), storage_id = "S01" };
            // An Excel import with counted lines and no damage lines gives the batch status "1".
            Assert.Equal(1, bll.ExcelAdd(excel, new List<modStorageCheckProduct> { new modStorageCheckProduct { products_id = "P002", checkNumber = 49 } },
                new List<modStorageCheckProductDamage>()));
            Assert.Equal("1", bll.GetList(new modStorageCheckBathQuery { checkBatchID = excel.checkBatchID }).Rows[0]["checkStatus"]);
            Assert.Equal(1, bll.Delete(excel));
        }

        [Fact]
        public void Allocation_audit_moves_stock_out_of_one_place_into_the_other()
        {
            BLLStorageAllocation bll = new BLLStorageAllocation();
            bllInOutInventory io = new bllInOutInventory();
            string from = Code(), to = Code();
            // Seeds 10 of P001 in the source storage only.
            io.AuditData(Document(io, from, "1", 10, 2), "2");
            ModelStorageAllocation doc = new ModelStorageAllocation { TissueID = "01", OutStorage_id = from, InStorage_id = to, Inputer = "admin" };
            List<ModelStorageAllocationProducts> lines = new List<ModelStorageAllocationProducts> { new ModelStorageAllocationProducts { products_id = "P001", allocation_Number = 3 } };
            string id = bll.SaveStorageAllocation(doc, lines);
            Assert.True(bll.Exists(id));
            lines[0].allocation_Number = 4;
            // Saving the same doc object again returns the same id, so the second save updates the
            // quantity to 4 instead of inserting a new allocation.
            Assert.Equal(id, bll.SaveStorageAllocation(doc, lines));
            // Before the audit, the line shows the source stock still at 10.
            Assert.Equal(10m, (decimal)bll.GetStorageAllocationProductsList(new ModelStorageAllocationProducts { allocation_id = id }, from).Rows[0]["stocksdetail_Number"]);

            // The audit moves 4 units: the source goes from 10 to 6 and the target from 0 to 4.
            Assert.Equal(1, bll.AuditStorageAllocation(new ModelStorageAllocation { allocation_id = id, AuditMan = "admin" }));
            Assert.Equal(6, Stock(from, "P001"));
            Assert.Equal(4, Stock(to, "P001"));
            // A second audit returns 0.
            Assert.Equal(0, bll.AuditStorageAllocation(doc));
            Assert.Equal("1", bll.GetStorageAllocationDt(new ModelStorageAllocation { OutStorage_id = from }).Rows[0]["allocation_Status"]);

            string other = bll.SaveStorageAllocation(new ModelStorageAllocation { OutStorage_id = from, InStorage_id = to }, lines);
            // DeleteList takes the ids as one quoted, comma-separated string. It returns 2 for the
            // two allocations removed.
            Assert.Equal(2, bll.DeleteList("'" + id + "','" + other + "'"));
            Assert.False(bll.Exists(other));
        }

        [Fact]
        public void Warehouse_layouts_return_their_columns()
        {
            bllInOutInventory io = new bllInOutInventory();
            bllMerchandiseInventoryQuery q = new bllMerchandiseInventoryQuery();
            bllStorageCheckBatch c = new bllStorageCheckBatch();
            Func<string, string>[] layouts = { io.GetInOutInventoryShowField, io.GetInOutInventory_ProductEditField, io.GetProductPrintShowField,
                q.GetMerchandiseInventoryQueryShowField, q.GetStoresCountShowField, q.GetlibraryRecordShowField, q.GetlibraryRecordQueryShowField,
                q.GetStorageRecordShowField, q.GetStorageRecordQueryShowField, c.GetStorageCheckBatchRegisterShowField, c.GetStorageCheckBatchProductShowField,
                c.GetStorageCheckBatchRegisterProListShowField, c.GetStorageCheckBatchRegisterLookShowField, c.StorageCheckBatchEnterShowFiled,
                c.StorageCheckBatchEnterProShowField, c.StorageCheckBatchAuditShowFiled, c.StorageCheckBatchAuditProShowField,
                c.StorageCheckBatchAuditLookShowField, c.RecordShowShowField, c.libraryShowShowField, c.StorageCheckAuditBatchShowField,
                c.StorageCheckBatchQueryShowFiled, c.StorageCheckBatchQueryLookShowField, new BLLProductsComm().GetCmdProductsPriceListField };
            // Every layout called with "admin" must return text containing "FieldName".
            foreach (Func<string, string> layout in layouts) Assert.Contains("FieldName", layout("admin"));
        }
    }
}
