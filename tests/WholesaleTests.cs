/*
 * These xUnit tests drive the wholesale sales business layer against a live MySQL database through
 * MySQLHelper: pricing sheets, orders, confirmations and returns. Each business call returns a
 * string code that the tests pin down: "1", "0" and "90" for the steps checked here, or a new id
 * on add. The helpers give every document a fresh random id and, where stock is counted, a fresh
 * warehouse holding 10 of P001, so runs stay independent. Orders are added and then audited before
 * a confirmation may be saved. Auditing a confirmation takes goods out of stock, and auditing a
 * return puts them back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Bll.WholesaleSalesMsg;
using SYS.Cmn.MySqlControl;
using SYS.Model.ProductsComm;
using SYS.Model.WholesaleSalesMsg;
using Xunit;
using Q = SYS.Model.WholesaleSalesMsg.modWholesaleSalesOrderQuery;

namespace Tests
{
    public class WholesaleTests
    {
        /// <summary>
        /// Appends the first 8 hex digits of a new GUID to the prefix, so "WO" gives a 10-character
        /// id that differs on each call and each rerun against the same database.
        /// </summary>
        private static string Code(string p) { return p + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Reads only the first row. It throws if the table is empty, and the unboxing cast fails
        /// unless the column holds a decimal exactly.
        /// </summary>
        private static decimal D(DataTable t, string column) { return (decimal)t.Rows[0][column]; }

        /// <summary>
        /// The query filters on products_id alone and is shared, unchanged, by every test.
        /// </summary>
        private static readonly modProductskQuery P001 = new modProductskQuery { products_id = "P001" };

        /// <summary>A warehouse of its own holding 10 of P001.</summary>
        private static string Storage()
        {
            // The warehouse id is new each time, so every stock check starts from exactly 10 and
            // no other test touches it.
            string s = Code("S");
            MySQLHelper.Execute("insert into tbl_stocksdetail (storage_id, products_id, stocksdetail_Number) values (@s, 'P001', 10)", MySQLHelper.P("@s", s));
            return s;
        }

        private static decimal Stock(string storage)
        {
            return Convert.ToDecimal(MySQLHelper.Scalar("select stocksdetail_Number from tbl_stocksdetail where storage_id=@s and products_id='P001'", MySQLHelper.P("@s", storage)));
        }

        private static string OrderStatus(string order)
        {
            // The order status codes seen in these tests are "1" after audit, "2" after a
            // confirmation is audited and "3" after a return is audited.
            return new bllWholesaleSalesOrder().GetWholesaleSalesOrderDataList(new Q { WholesaleSalesOrder_id = order }).Rows[0]["OrderStatus"].ToString();
        }

        private static string AddOrder(string storage, string customer, decimal number)
        {
            // Adds one P001 line at 2.6 and returns the layer's result, which callers use as the
            // order id. For 10 units the order money is 10 × 2.6 = 26.
            return new bllWholesaleSalesOrder().AddWholesaleSalesOrder(
                new modWholesaleSalesOrder { WholesaleSalesOrder_id = Code("WO"), TissueID = "01", storage_id = storage, customers_id = customer, Inputer = "u" },
                new List<modWholesaleSalesOrder_product> { new modWholesaleSalesOrder_product { products_id = "P001", products_Number = number, products_Price = 2.6m } });
        }

        private static string AuditedOrder(string storage, string customer, decimal number)
        {
            string id = AddOrder(storage, customer, number);
            // Auditing must succeed here, because confirmations are refused for unaudited orders.
            Assert.Equal("1", new bllWholesaleSalesOrder().AuditWholesaleSalesOrder(new modWholesaleSalesOrder { WholesaleSalesOrder_id = id, Auditor = "u" }));
            return id;
        }

        private static string AddConfirm(string order, string storage, string customer, decimal number)
        {
            // Returns the new confirmation id, or "0" when the order is not audited.
            return new bllWholesaleSalesConfirmOrder().AddWholesaleSalesConfirmOrderr(
                new modWholesaleSalesConfirmOrder { WholesaleSalesOrder_id = order, TissueID = "01", storage_id = storage, customers_id = customer, Inputer = "u" },
                new List<modWholesaleSalesConfirmOrder_products> { new modWholesaleSalesConfirmOrder_products { products_id = "P001", products_Number = number, products_Price = 2.6m } });
        }

        [Fact]
        public void Pricing_sheet_saved_and_audited_gives_the_price_the_order_picker_offers()
        {
            bllWholesaleSalesPricing bll = new bllWholesaleSalesPricing();
            bllWholesaleSalesOrder orders = new bllWholesaleSalesOrder();
            string id = Code("WP"), month = Code("M");
            // Next(1, 99) yields 1 to 98, so the price lies between 3.01 and 3.98 and never equals
            // the 2.6 base price.
            decimal price = 3 + new Random().Next(1, 99) / 100m;
            // With no audited sheet, P001 offers its base price of 2.6.
            Assert.Equal(2.6m, D(bll.GetWholesaleSalesPricingProductsDataList(P001), "wholesaleprice"));
            modWholesaleSalesPricing sheet = new modWholesaleSalesPricing { WholesaleSalesPricing_id = id, TissueID = "01", PriceMonth = month, Inputer = "u" };
            var line = new modWholesaleSalesPricing_Products { products_id = "P001", wholesaleprice = price };
            Assert.Equal("90", bll.ModifySaveWholesaleSalesPricingPrice(sheet, new[] { line, new modWholesaleSalesPricing_Products { products_id = "P002", wholesaleprice = 9 } }, "1"));
            // Saving again with only P001 replaces the earlier lines, so only one line remains,
            // including P002's removal.
            Assert.Equal("90", bll.ModifySaveWholesaleSalesPricingPrice(sheet, new[] { line }, "1"));
            Assert.Single(bll.GetModifyAuditWholesaleSalesPricingProductsDataList(id, "01").Rows);
            Assert.Single(bll.GetWholesaleSalesPricingDataList(new modWholesaleSalesPricingQuery { WholesaleSalesPricing_id = id }).Rows);
            // An unaudited sheet does not change the price offered for its month.
            Assert.NotEqual(price, D(orders.GetSelectWholesaleSalesProductsDataList(P001, month), "wholesaleprice"));

            Assert.Equal("1", bll.AuditWholesaleSalesPricingProductsDataList(new modWholesaleSalesPricing { WholesaleSalesPricing_id = id, Auditor = "u" }));
            // After the audit, the sheet's month gets the new price, while a month with no sheet
            // still falls back to 2.6.
            Assert.Equal(price, D(orders.GetSelectWholesaleSalesProductsDataList(P001, month), "wholesaleprice"));
            Assert.Equal(2.6m, D(orders.GetSelectWholesaleSalesProductsDataList(P001, "1999-01"), "wholesaleprice"));
            Assert.Equal(price, D(bll.GetWholesaleSalesPricing_ProductHistoryPriceDataList(
                new modWholesaleSalesPricingQuery { WholesaleSalesPricing_id = id }, P001), "wholesaleprice"));
            // An audited sheet refuses both change and delete with "0".
            Assert.Equal("0", bll.ModifySaveWholesaleSalesPricingPrice(sheet, new[] { line }, "1"));
            Assert.Equal("0", bll.DeleteSaveWholesaleSalesPricingProducts(id));

            string other = Code("WP");
            // A second, unaudited sheet for the same month can still be saved, and deleting it
            // returns "90" and leaves no product rows.
            Assert.Equal("90", bll.ModifySaveWholesaleSalesPricingPrice(new modWholesaleSalesPricing { WholesaleSalesPricing_id = other, PriceMonth = month }, new[] { line }, "1"));
            Assert.Equal("90", bll.DeleteSaveWholesaleSalesPricingProducts(other));
            Assert.Empty(bll.GetWholesaleSalesPricing_ProductListDataList(other, null).Rows);
        }

        [Fact]
        public void Order_is_added_modified_listed_audited_and_then_kept()
        {
            bllWholesaleSalesOrder bll = new bllWholesaleSalesOrder();
            string id = AddOrder("S01", "K01", 10);
            // OrderMoney is 10 × 2.6 = 26.
            Assert.Equal(26m, D(bll.GetWholesaleSalesOrderDataList(new Q { WholesaleSalesOrder_id = id }), "OrderMoney"));
            var order = new modWholesaleSalesOrder { WholesaleSalesOrder_id = id, customers_id = "K01" };
            var lines = new[] { new modWholesaleSalesOrder_product { products_id = "P002", products_Number = 2, products_Price = 5 } };
            // Modifying replaces the P001 line with 2 of P002 at 5, so OrderMoney falls to 2 × 5 =
            // 10.
            Assert.Equal("1", bll.ModifyWholesaleSalesOrder(order, lines));
            DataTable rows = bll.GetWholesaleSalesOrder_ProductsDataList(id, "S01");
            Assert.Equal("P002", rows.Rows[0]["products_id"]);
            // The line carries the P002 stock held in warehouse S01, 50 here.
            Assert.Equal(50m, D(rows, "stocksdetail_Number"));
            Assert.Single(bll.GetGetModifyAuditWholesaleSalesOrderProductsDataList(id, "01", null).Rows);
            Assert.Equal(10m, D(bll.GetWholesaleSalesOrderDataList(new Q { WholesaleSalesOrder_id = id }), "OrderMoney"));

            Assert.Equal("1", bll.AuditWholesaleSalesOrder(new modWholesaleSalesOrder { WholesaleSalesOrder_id = id, Auditor = "u" }));
            // Once the order is audited, both modify and delete answer "0" and its status stays
            // "1".
            Assert.Equal("0", bll.ModifyWholesaleSalesOrder(order, lines));
            Assert.Equal("0", bll.DeleteWholesaleSalesOrder(id));
            Assert.Equal("1", OrderStatus(id));
            string draft = AddOrder("S01", "K01", 1);
            // An unaudited order deletes with "1" and no longer lists.
            Assert.Equal("1", bll.DeleteWholesaleSalesOrder(draft));
            Assert.Empty(bll.GetWholesaleSalesOrderDataList(new Q { WholesaleSalesOrder_id = draft }).Rows);
        }

        [Fact]
        public void Order_runs_saved_audited_confirmed_returned_with_stock_down_then_up()
        {
            string storage = Storage(), customer = Code("K");
            // The customer has credit of 500, which the history check below uses.
            MySQLHelper.Execute("insert into tbl_customers (customers_id, customers_name, customers_CreditMoney) values (@c, 'Test customer', 500)", MySQLHelper.P("@c", customer));
            string order = AuditedOrder(storage, customer, 4);
            bllWholesaleSalesConfirmOrder confirms = new bllWholesaleSalesConfirmOrder();
            Assert.Single(confirms.GetOldWholesaleSalesOrderDataList(new Q { WholesaleSalesOrder_id = order }).Rows);
            // Before any confirmation, the order's lines show the warehouse's 10 units in stock.
            Assert.Equal(10m, D(confirms.GetOldWholesaleSalesOrderProductsDataList(order, "01", storage), "stocksdetail_Number"));
            string confirm = AddConfirm(order, storage, customer, 4);
            Assert.Single(confirms.GetModifyAuditWholesaleSalesConfirmOrderProductsDataList(confirm, "01", storage).Rows);
            Assert.Equal("1", confirms.AuditWholesaleSalesConfirmOrder(new modWholesaleSalesConfirmOrder { WholesaleSalesConfirmOrder_id = confirm, Auditor = "u" }));
            // Auditing the confirmation of 4 units leaves 10 − 4 = 6, and moves the order to
            // status "2".
            Assert.Equal(6m, Stock(storage));
            Assert.Equal("2", OrderStatus(order));
            Assert.Equal("1", confirms.GetWholesaleSalesConfirmOrderDataList(new Q { WholesaleSalesOrder_id = order }).Rows[0]["OrderStatus"]);

            bllWholesaleSalesReturns returns = new bllWholesaleSalesReturns();
            Assert.Single(returns.GetOldWholesaleSalesConfirmOrderDataList(new Q { WholesaleSalesConfirmOrder_id = confirm }).Rows);
            Assert.Single(returns.GetWholesaleSalesReturnsProductsEditDataList_SalesOrder(confirm, "01", storage).Rows);
            var batch = new modWholesaleSalesReturnsBatch { WholesaleSalesConfirmOrder_id = confirm, storage_id = storage, customers_id = customer, Inputer = "u" };
            var line = new modWholesaleSalesReturns_products { products_id = "P001", products_Number = 1, products_Price = 2.6m };
            string id = returns.AddWholesaleSalesReturnsBatch(batch, new[] { line });
            // The same line object is changed to 3 before the modify, so the return ends with 3
            // units instead of 1.
            line.products_Number = 3;
            Assert.Equal("1", returns.ModifyWholesaleSalesReturnsBatch(batch, new[] { line }));
            Assert.Equal(3m, D(returns.GetModifyAuditWholesaleSalesReturnsProductsEditDataList(id, null, storage, "1999-01"), "products_Number"));
            Assert.Equal("1", returns.AuditWholesaleSalesReturnsBatch(new modWholesaleSalesReturnsBatch { WholesaleSalesReturnsBatch_id = id, Auditor = "u" }));
            // Auditing the return adds 3 back: 6 + 3 = 9. The order moves to status "3".
            Assert.Equal(9m, Stock(storage));
            Assert.Equal("3", OrderStatus(order));
            // An audited return refuses deletion with "0", so its batch and line rows are still
            // listed.
            Assert.Equal("0", returns.DeleteWholesaleSalesReturnsBatchr(id));
            Assert.Single(returns.GetWholesaleSalesReturnsBatchDataList(new Q { customers_id = customer }).Rows);
            Assert.Single(returns.GetWholesaleSalesReturns_ProductsDataList(id, null).Rows);

            DataRow history = returns.GetWholesaleSalesReturnsProductsEditDataListhistory_SalesHistory(customer, P001).Rows[0];
            // SalesNumber is the 4 confirmed units. AccountMoney of 2.6 matches (4 − 3) × 2.6, and
            // CreditBalance is 500 − 2.6 = 497.4.
            Assert.Equal(4m, (decimal)history["SalesNumber"]);
            Assert.Equal(500m, (decimal)history["customers_CreditMoney"]);
            Assert.Equal(2.6m, (decimal)history["AccountMoney"]);
            Assert.Equal(497.4m, (decimal)history["CreditBalance"]);
            Assert.NotEmpty(returns.GetWholesaleSalesReturnsProductsEditDataListhistory(P001).Rows);
        }

        [Fact]
        public void Second_confirmation_of_a_confirmed_order_takes_no_goods()
        {
            bllWholesaleSalesConfirmOrder bll = new bllWholesaleSalesConfirmOrder();
            string storage = Storage(), order = AuditedOrder(storage, "K01", 2);
            // Both confirmations of the same audited order are accepted as drafts.
            string first = AddConfirm(order, storage, "K01", 2), second = AddConfirm(order, storage, "K01", 2);
            Assert.Equal("1", bll.AuditWholesaleSalesConfirmOrder(new modWholesaleSalesConfirmOrder { WholesaleSalesConfirmOrder_id = first, Auditor = "u" }));
            // Only the first audit succeeds. Stock drops once, 10 − 2 = 8, and the second
            // confirmation keeps status "0".
            Assert.Equal("0", bll.AuditWholesaleSalesConfirmOrder(new modWholesaleSalesConfirmOrder { WholesaleSalesConfirmOrder_id = second, Auditor = "u" }));
            Assert.Equal(8m, Stock(storage));
            Assert.Equal("0", bll.GetWholesaleSalesConfirmOrderDataList(new Q { WholesaleSalesConfirmOrder_id = second }).Rows[0]["OrderStatus"]);
        }

        [Fact]
        public void Confirmation_needs_an_audited_order()
        {
            bllWholesaleSalesConfirmOrder bll = new bllWholesaleSalesConfirmOrder();
            string storage = Storage();
            // Confirming an unaudited order returns "0" instead of an id.
            Assert.Equal("0", AddConfirm(AddOrder(storage, "K01", 4), storage, "K01", 4));
            // The confirmation asks for 11 units while the warehouse holds 10, and it is still
            // saved as a draft.
            string id = AddConfirm(AuditedOrder(storage, "K01", 11), storage, "K01", 11);
            Assert.Equal(2.6m, D(bll.GetSelectWholesaleSalesConfirmProductsDataList(P001, "1999-01"), "wholesaleprice"));
            Assert.Single(bll.WholesaleSalesConfirmOrderr_ProductsDataList(id, storage).Rows);
            // An unaudited confirmation deletes with "90". Deleting the same id again returns "0".
            Assert.Equal("90", bll.DeleteWholesaleSalesConfirmOrder(id));
            Assert.Equal("0", bll.DeleteWholesaleSalesConfirmOrder(id));
        }
    }
}
