/*
 * Tests the warehouse transfer, store request, organisation allocation and store return business
 * classes against the MySQL database reached through MySQLHelper. Each test makes fresh random
 * keys with Code and seeds a source warehouse with Warehouses. It then drives one document through
 * save, audit, confirm and delete, checking both the return codes and the stock read back with
 * Stock. Stock is always expected to move only at the confirming or auditing step named in the
 * test, and never on a repeated call. Some assertions read rows these tests never insert, such as
 * request SA0001 or warehouses S01 and S02, so they depend on data already in the database.
 */
using System;
using System.Collections.Generic;
using SYS.Bll.DistributionManage;
using SYS.Bll.WarehouseAllocate;
using SYS.Cmn.MySqlControl;
using SYS.Model.DistributionManage;
using SYS.Model.WarehouseAllocate;
using Xunit;

namespace Tests
{
    public class AllocationTests
    {
        /// <summary>
        /// Builds "T" plus the first 8 hex digits of a new GUID, a 9-character key such as
        /// "T3f2a9c1b". This keeps rows from repeated runs against the same database apart.
        /// </summary>
        private static string Code() { return "T" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>Two new warehouses, the first holding 100 of P001.</summary>
        private static (string, string) Warehouses()
        {
            string a = Code(), b = Code();
            // Only warehouse a gets a stock row: 100 units of P001 at price 2. Warehouse b has
            // none until a confirmed move creates one, so Stock(b) reads -999 before that.
            MySQLHelper.Execute("insert into tbl_stocksdetail (storage_id, products_id, stocksdetail_Number, stocksdetail_Price) values (@s, 'P001', 100, 2)",
                MySQLHelper.P("@s", a));
            return (a, b);
        }

        private static decimal Stock(string storage)
        {
            // When Scalar returns null because no row exists, the value falls back to -999. This
            // keeps a missing row apart from a row that holds 0, as after the confirmation is
            // deleted in the second test.
            return Convert.ToDecimal(MySQLHelper.Scalar("select stocksdetail_Number from tbl_stocksdetail where storage_id=@s and products_id='P001'",
                MySQLHelper.P("@s", storage)) ?? -999m);
        }

        [Fact]
        public void Transfer_is_saved_modified_listed_and_deleted_only_before_audit()
        {
            BLLWarehouseAllocate bll = new BLLWarehouseAllocate();
            string id = Code(), other = Code();
            var head = new ModelStoresWarehouseAllocate { Allocation_id = id, TissueID = "01", outStorage_id = "S01", inStorage_id = "S02", Inputer = "admin" };
            // An Allocation_id set on the header is kept, so the save returns that same id rather
            // than a new one.
            Assert.Equal(id, bll.SaveStoresWarehouseAllocate(head, new List<ModelStoresWarehouseAllocateproducts> {
                new ModelStoresWarehouseAllocateproducts { products_id = "P001", products_Number = 1 } }));
            head.Allocation_remark = "changed";
            // Saving again under the same id replaces the header and the whole line list. The P001
            // line from the first save is gone, as the single-row check below shows.
            Assert.Equal(id, bll.SaveStoresWarehouseAllocate(head, new List<ModelStoresWarehouseAllocateproducts> {
                new ModelStoresWarehouseAllocateproducts { products_id = "P002", products_Number = 3, products_Price = 4 } }));
            Assert.True(bll.Exists(id));
            Assert.Equal("changed", bll.GetStoresWarehouseAllocateDt(new ModelStoresWarehouseAllocate { Allocation_id = id }).Rows[0]["Allocation_remark"]);
            // The storage argument "S01" selects which warehouse's figures the line list is read
            // against.
            var lines = bll.GetStoresWarehouseAllocateProductsList(new ModelStoresWarehouseAllocate { Allocation_id = id }, "S01");
            Assert.Single(lines.Rows);
            Assert.Equal("P002", lines.Rows[0]["products_id"]);

            // A second unaudited transfer with no lines. The delete below shows that it is removed
            // while the audited one is kept.
            bll.SaveStoresWarehouseAllocate(new ModelStoresWarehouseAllocate { Allocation_id = other, outStorage_id = "S01" }, null);
            Assert.Equal(1, bll.AuditStoresWarehouse(new ModelStoresWarehouseAllocate { Allocation_id = id, Auditor = "admin" }));
            // Once audited, saving the same transfer returns "0" instead of its id.
            Assert.Equal("0", bll.SaveStoresWarehouseAllocate(head, new List<ModelStoresWarehouseAllocateproducts>()));
            // DeleteList takes quoted ids joined by commas. Only the unaudited `other` is removed,
            // so the count is 1 and `id` still exists.
            Assert.Equal(1, bll.DeleteList("'" + id + "','" + other + "'"));
            Assert.True(bll.Exists(id));
            Assert.False(bll.Exists(other));
        }

        [Fact]
        public void Confirmed_transfer_moves_stock_and_deleting_the_confirmation_moves_it_back()
        {
            var (from, to) = Warehouses();
            BLLWarehouseAllocate bll = new BLLWarehouseAllocate();
            BLLStoresWarehouseAllocateConfirm confirm = new BLLStoresWarehouseAllocateConfirm();
            // With no Allocation_id on the header, the save generates one and returns it, and the
            // confirm calls use it.
            string id = bll.SaveStoresWarehouseAllocate(new ModelStoresWarehouseAllocate { outStorage_id = from, inStorage_id = to, Inputer = "admin" },
                new List<ModelStoresWarehouseAllocateproducts> { new ModelStoresWarehouseAllocateproducts { products_id = "P001", products_Number = 30, products_Price = 2 } });
            var lines = new List<ModelStoresWarehouseAllocateConfirmproducts> {
                new ModelStoresWarehouseAllocateConfirmproducts { products_id = "P001", products_Number = 30, products_Price = 2 } };
            var head = new ModelStoresWarehouseAllocateConfirm { Allocation_id = id, Confirmer = "cashier" };
            // Confirming before the transfer is audited returns "0" and moves no stock.
            Assert.Equal("0", confirm.SaveStoresWarehouseAllocateConfirm(head, lines));

            bll.AuditStoresWarehouse(new ModelStoresWarehouseAllocate { Allocation_id = id, Auditor = "admin" });
            // After the audit, the confirmation returns the transfer id and moves 30 units: the
            // source goes 100 → 70, and the target gets a new row of 30.
            Assert.Equal(id, confirm.SaveStoresWarehouseAllocateConfirm(head, lines));
            Assert.Equal(70m, Stock(from));
            Assert.Equal(30m, Stock(to));
            // A second confirmation of the same transfer returns "0". The stock checks above are
            // not repeated, but the call must not move stock twice.
            Assert.Equal("0", confirm.SaveStoresWarehouseAllocateConfirm(head, lines));
            Assert.True(confirm.Exists(id));
            Assert.Single(confirm.GetStoresWarehouseAllocateConfirmDt(new ModelStoresWarehouseAllocateConfirm { Allocation_id = id }).Rows);
            // The confirmation's product list, read against the target warehouse, shows that
            // warehouse's stock of 30.
            Assert.Equal(30m, confirm.GetStoresWarehouseAllocateConfirmProductsList(head, to).Rows[0]["stocksdetail_Number"]);
            var row = bll.GetStoresWarehouseAllocteQueryDt(new ModelStoresWarehouseAllocate { outStorage_id = from },
                new ModelStoresWarehouseAllocateConfirm { Confirmer = "cashier" }).Rows[0];
            // The query joins the transfer with its confirmation, and a confirmed transfer shows
            // Status "2".
            Assert.Equal("2", row["Status"]);

            // Deleting the confirmation reverses the move: source 70 → 100, target 30 → 0. The
            // target row is kept at 0, not removed, and the transfer falls back to Status "1".
            Assert.Equal(1, confirm.DeleteList(id));
            Assert.Equal(100m, Stock(from));
            Assert.Equal(0m, Stock(to));
            Assert.Equal("1", bll.GetStoresWarehouseAllocateDt(new ModelStoresWarehouseAllocate { Allocation_id = id }).Rows[0]["Status"]);
        }

        [Fact]
        public void Store_request_is_audited_then_confirmed_with_stock_or_sent_back()
        {
            var (supply, store) = Warehouses();
            BLLStoresApplyAllocation bll = new BLLStoresApplyAllocation();
            // Each call creates a new, identical request for 12 units of P001 into `store`, so
            // `id` and `back` differ only in their keys.
            Func<string> save = () => bll.SaveStoresApplyAllocation(new ModelStoresApplyAllocation { TissueID = "0101", storage_id = store, Inputer = "cashier" },
                new List<ModelStoresApplyAllocationProducts> { new ModelStoresApplyAllocationProducts { products_id = "P001", products_Number = 12 } });
            string id = save(), back = save();
            var req = new ModelStoresApplyAllocation { ApplyAllocation_id = id, Auditor = "cashier", Confirmer = "admin" };
            // Confirming a request that has not been audited returns 0 and moves nothing.
            Assert.Equal(0, bll.AuditStoresConfirmAllocation(req, supply));
            // Unaudited requests do not appear in the confirmation list for the store.
            Assert.Empty(bll.GetStoresConfirmAllocationDt(new ModelStoresApplyAllocation { storage_id = store }).Rows);
            Assert.Equal(1, bll.AuditStoresApplyAllocation(req));
            // The audit succeeds even though no Auditor is set on this request.
            Assert.Equal(1, bll.AuditStoresApplyAllocation(new ModelStoresApplyAllocation { ApplyAllocation_id = back }));
            // Both audited requests now appear in the confirmation list.
            Assert.Equal(2, bll.GetStoresConfirmAllocationDt(new ModelStoresApplyAllocation { storage_id = store }).Rows.Count);
            Assert.Single(bll.GetStoresConfirmAllocationProductsList(new ModelStoresApplyAllocation { ApplyAllocation_id = id }, supply).Rows);

            // Confirming with `supply` as the source moves the 12 units: supply 100 → 88, store 0
            // → 12.
            Assert.Equal(1, bll.AuditStoresConfirmAllocation(req, supply));
            Assert.Equal(88m, Stock(supply));
            Assert.Equal(12m, Stock(store));
            // Sending the second request back returns 1, and confirming it afterwards returns 0.
            // That is why the store stays at 12.
            Assert.Equal(1, bll.AuditStoresBackAllocation(new ModelStoresApplyAllocation { ApplyAllocation_id = back, Confirmer = "admin" }));
            Assert.Equal(0, bll.AuditStoresConfirmAllocation(new ModelStoresApplyAllocation { ApplyAllocation_id = back }, supply));
            Assert.Equal(12m, Stock(store));
            // The confirmed request cannot be deleted (0), while the sent-back one can (1). This
            // leaves one request for the store in each list below.
            Assert.Equal(0, bll.Delete(id));
            Assert.Equal(1, bll.Delete(back));
            Assert.Single(bll.GetStoresApplyAllocationDt(new ModelStoresApplyAllocation { storage_id = store }).Rows);
            Assert.Single(bll.GetStoresApplyAllocationProductsList(new ModelStoresApplyAllocation { storage_id = store }, store).Rows);
            // The search joins requests with organisation allocations, both filtered to the same
            // store.
            Assert.Single(bll.GetStoresSearchAllocationDt(new ModelStoresApplyAllocation { storage_id = store },
                new ModelTissueAgencyStorageAllocation { storage_id = store }).Rows);
        }

        [Fact]
        public void Request_and_transfer_within_one_warehouse_leave_its_stock()
        {
            // Only the seeded warehouse is used, for both source and target.
            var (store, _) = Warehouses();
            BLLStoresApplyAllocation apply = new BLLStoresApplyAllocation();
            var req = new ModelStoresApplyAllocation { ApplyAllocation_id = apply.SaveStoresApplyAllocation(new ModelStoresApplyAllocation { TissueID = "0101", storage_id = store },
                new List<ModelStoresApplyAllocationProducts> { new ModelStoresApplyAllocationProducts { products_id = "P001", products_Number = 12 } }), Confirmer = "admin" };
            Assert.Equal(1, apply.AuditStoresApplyAllocation(req));
            // The request is confirmed from the store into itself. The call still returns 1, but
            // 12 units out and 12 in leave the stock at 100.
            Assert.Equal(1, apply.AuditStoresConfirmAllocation(req, store));
            Assert.Equal(100m, Stock(store));

            BLLWarehouseAllocate bll = new BLLWarehouseAllocate();
            string id = bll.SaveStoresWarehouseAllocate(new ModelStoresWarehouseAllocate { outStorage_id = store, inStorage_id = store },
                new List<ModelStoresWarehouseAllocateproducts> { new ModelStoresWarehouseAllocateproducts { products_id = "P001", products_Number = 30 } });
            bll.AuditStoresWarehouse(new ModelStoresWarehouseAllocate { Allocation_id = id, Auditor = "admin" });
            // A transfer from the store into itself is confirmed and returns its id, and the stock
            // still reads 100 afterwards.
            Assert.Equal(id, new BLLStoresWarehouseAllocateConfirm().SaveStoresWarehouseAllocateConfirm(new ModelStoresWarehouseAllocateConfirm { Allocation_id = id },
                new List<ModelStoresWarehouseAllocateConfirmproducts> { new ModelStoresWarehouseAllocateConfirmproducts { products_id = "P001", products_Number = 30 } }));
            Assert.Equal(100m, Stock(store));
        }

        [Fact]
        public void Organisation_allocation_moves_stock_when_audited_once()
        {
            var (from, to) = Warehouses();
            BLLTissueAgencyStorageAllocation bll = new BLLTissueAgencyStorageAllocation();
            string id = bll.SaveTissueAgencyStorageAllocation(new ModelTissueAgencyStorageAllocation { TissueID = "0101", outStorage_id = from, storage_id = to },
                new List<ModelTissueAgencyStorageAllocationProducts> { new ModelTissueAgencyStorageAllocationProducts { products_id = "P001", products_Number = 40 } });
            Assert.True(bll.Exists(id));
            Assert.Single(bll.GetTissueAgencyStorageAllocationDt(new ModelTissueAgencyStorageAllocation { storage_id = to }).Rows);
            // Before the audit, the line list still shows the source's full 100, so saving alone
            // moves nothing.
            Assert.Equal(100m, bll.GetTissueAgencyStorageAllocationProductsList(new ModelTissueAgencyStorageAllocation { Allocation_id = id }, from).Rows[0]["stocksdetail_Number"]);
            var audit = new ModelTissueAgencyStorageAllocation { Allocation_id = id, Auditor = "admin" };
            Assert.Equal(1, bll.AuditTissueAgencyStorageAllocation(audit));
            // A second audit of the same allocation returns 0, so the 40 units move only once:
            // from 100 → 60, to 0 → 40.
            Assert.Equal(0, bll.AuditTissueAgencyStorageAllocation(audit));
            Assert.Equal(60m, Stock(from));
            Assert.Equal(40m, Stock(to));
            // An audited allocation cannot be deleted.
            Assert.Equal(0, bll.DeleteList(id));
        }

        [Fact]
        public void Store_return_status_codes_and_confirmed_return_moves_stock_back()
        {
            var (store, depot) = Warehouses();
            BLLStoresProductReturnsBatch bll = new BLLStoresProductReturnsBatch();
            // Each call creates a new return batch of 5 units of P001 from `store` to `depot`.
            Func<string> save = () => bll.SaveProductReturnsBatch(new ModelStoresProductReturnsBatch { TissueID = "0101", storage_id = store, inStorage_id = depot },
                new List<ModelStoresProductReturns> { new ModelStoresProductReturns { products_id = "P001", products_Number = 5 } });
            string id = save(), refused = save();
            Assert.True(bll.Exists(id));
            Assert.Single(bll.GetProductReturnsBatchDt(new ModelStoresProductReturnsBatch { productReturnsBatchID = id }).Rows);
            // The return's line list, read against the store, shows that store's stock of 100.
            Assert.Equal(100m, bll.GetProductReturnsList(new ModelStoresProductReturns { productReturnsBatchID = id }, store).Rows[0]["stocksdetail_Number"]);
            Assert.Equal("Saved", bll.GetProductReturnsBatchStatus(id));
            // From the "Saved" state, setting status "2" is refused with -1. Confirming with
            // status "2" is then refused with 0, until status "1" has been set.
            Assert.Equal(-1, bll.SetProductReturnsBatchStatus(id, "2"));
            Assert.Equal(0, bll.StoresReturnConfirm(new ModelStoresProductReturnsBatch { productReturnsBatchID = id, Status = "2" }));
            Assert.Equal(1, bll.SetProductReturnsBatchStatus(id, "1"));
            Assert.Equal(1, bll.AuditStoresReturn(new ModelStoresProductReturnsBatch { productReturnsBatchID = refused, Auditor = "cashier" }));

            // Confirming with status "2" moves the 5 units back: store 100 → 95, depot 0 → 5.
            Assert.Equal(1, bll.StoresReturnConfirm(new ModelStoresProductReturnsBatch { productReturnsBatchID = id, Status = "2", Confirmer = "admin" }));
            Assert.Equal(95m, Stock(store));
            Assert.Equal(5m, Stock(depot));
            // Confirming the other batch with status "3" returns 1 but moves no stock, so the
            // store stays at 95.
            Assert.Equal(1, bll.StoresReturnConfirm(new ModelStoresProductReturnsBatch { productReturnsBatchID = refused, Status = "3" }));
            Assert.Equal(95m, Stock(store));
            Assert.Equal("Confirmed", bll.GetProductReturnsBatchStatus(id));
            // Once the batch is "Confirmed", setting status "9" returns -2.
            Assert.Equal(-2, bll.SetProductReturnsBatchStatus(id, "9"));
            // The confirmed batch cannot be deleted, while the other batch can.
            Assert.Equal(0, bll.Delete(id));
            Assert.Equal(1, bll.Delete(refused));

            // These two checks read request SA0001 and warehouse S02, which this test never
            // inserts. They expect 20 units on its first line.
            Assert.Equal(20m, bll.GetStoresProductsList(new ModelStoresApplyAllocationProducts { ApplyAllocation_id = "SA0001" }, "S02").Rows[0]["products_Number"]);
            Assert.Single(bll.GetStoresDtByProductsReurns(new ModelStoresApplyAllocation { ApplyAllocation_id = "SA0001" }).Rows);
        }
    }
}
