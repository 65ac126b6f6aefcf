/*
 * Walks store pricing documents through their life cycle: retail and member price orders,
 * single-product price changes, store-wide discounts, timed promotions, bundles, exchange offers,
 * coupon batches and member points. Each test creates its own store under organisation 0101 with
 * NewStore, so lists filtered on that store see only the test's own orders. Documents are saved as
 * drafts with tag "0" or, where a test uses "10", saved and audited in the same call. Once a
 * document is audited, modify and delete return "0", while stop still works. The small helpers
 * build line lists, unique codes and per-product decimal reads from returned tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYS.Bll.StoreManagement;
using SYS.Model.StoreRetailManagement;
using static SYS.Cmn.MySqlControl.MySQLHelper;
using SYS.Model.ProductsComm;
using SYS.Model.StoreManagement;
using Xunit;

namespace Tests
{
    public class StoreManagementTests
    {
        /// <summary>
        /// Builds a List from the arguments, because the business methods take lists of lines.
        /// </summary>
        private static List<T> L<T>(params T[] items) => items.ToList();

        /// <summary>
        /// The prefix plus 8 GUID hex characters, a new value on every call, used for order, sale,
        /// coupon and storage ids.
        /// </summary>
        private static string Code(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>A store of the test's own under the city store.</summary>
        private static string NewStore()
        {
            // 0101 plus 6 GUID hex characters gives a 10-character id, stored as a new child of
            // 0101.
            string t = "0101" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Execute("insert into tbl_TissueAgency (TissueID, TissueName, TissueParentID) values (@t, 'Test store', '0101')", P("@t", t));
            return t;
        }

        /// <summary>
        /// Filters rows on products_id and reads the column of the first match as a decimal, with
        /// P001 as the default product. When no row matches, indexing the empty result throws.
        /// </summary>
        private static decimal Price(DataTable dt, string column, string product = "P001") => Convert.ToDecimal(dt.Select("products_id='" + product + "'")[0][column]);

        [Fact]
        public void audited_retail_price_order_sets_the_store_price_and_is_locked()
        {
            var bll = new bllStoresAadjustRetailPrice();
            string store = NewStore();
            var pick = new modProductskQuery { TissueID = store, products_id = "P001" };
            // Before any order, the new store lists P001 at a retail price of 3.00.
            Assert.Equal(3.00m, Price(bll.GetStoresAadjustRetailPriceProductsDataList(pick), "retailPrice"));

            var order = new modStoresAadjustRetailPrice { TissueID = store, Inputer = "admin" };
            var lines = L(new modStoresAadjustRetailPrice_Product { products_id = "P001", OldPrice = 3m, NewPrice = 3.5m });
            // Saving again with the same order object returns the same id. The second save
            // therefore changes the draft's line from 3.5 to 3.3 instead of adding another order.
            string id = bll.ModifySaveStoresAadjustRetailPrice(order, lines, "0");
            lines[0].NewPrice = 3.3m;
            Assert.Equal(id, bll.ModifySaveStoresAadjustRetailPrice(order, lines, "0"));
            Assert.Equal(3.3m, Price(bll.GetModifyAuditStoresAadjustRetailPriceProductsDataList(id, store), "NewPrice"));
            // The draft's lines are filtered by organisation, so asking for them under 0102 gives
            // no rows.
            Assert.Empty(bll.GetStoresAadjustRetailPricing_ProductListDataList(id, "0102").Rows);
            Assert.Single(bll.GetStoresAadjustRetailPricingDataList(new modStoresAadjustRetailPriceQuery { TissueID = store }).Rows);

            order.Auditor = "admin";
            // Auditing applies the new price to the store. After that, modify and delete both
            // return "0".
            Assert.Equal("1", bll.AuditStoresAadjustRetailPriceProductsDataList(order));
            Assert.Equal(3.3m, Price(bll.GetStoresAadjustRetailPriceProductsDataList(pick), "retailPrice"));
            Assert.Equal("0", bll.ModifySaveStoresAadjustRetailPrice(order, lines, "0"));
            Assert.Equal("0", bll.DeleteSaveStoresAadjustRetailPriceProducts(id));
            // History is read for orders with OrderStatus "1", using a product-name filter of
            // rack, and it shows the applied 3.3 for P001.
            var history = bll.GetStoresAadjustRetailPricing_ProductHistoryPriceQuery(new modStoresAadjustRetailPriceQuery { TissueID = store, OrderStatus = "1" }, new modProductskQuery { products_name = "rack" });
            Assert.Equal(3.3m, Price(history, "NewPrice"));
        }

        [Fact]
        public void member_price_order_saved_with_tag_10_is_audited_and_sets_the_member_price()
        {
            var bll = new bllStoresAadjustMembershipPrice();
            string store = NewStore();
            var lines = L(new modStoresAadjustMembershipPrice_Product { products_id = "P002", NewPrice = 5.1m });
            // A draft saved with tag "0" can be deleted ("1"), after which it has no lines.
            string draft = bll.ModifySaveStoresAadjustMembershipPrice(new modStoresAadjustMembershipPrice { TissueID = store, Inputer = "admin" }, lines, "0");
            Assert.Equal("1", bll.DeleteSaveStoresAadjustMembershipPriceProducts(draft));
            Assert.Empty(bll.GetStoresAadjustMembershipPricing_ProductListDataList(draft, store).Rows);

            // Tag "10" saves and audits in one call. The member price of P002 becomes 5.1, the
            // order's status reads "1", and a later audit returns "0".
            string id = bll.ModifySaveStoresAadjustMembershipPrice(new modStoresAadjustMembershipPrice { TissueID = store, Inputer = "admin" }, lines, "10");
            var pick = bll.GetStoresAadjustMembershipPriceProductsDataList(new modProductskQuery { TissueID = store, cargoclass_id = "C01" });
            Assert.Equal(5.1m, Price(pick, "membersPrice", "P002"));
            Assert.Equal("1", bll.GetStoresAadjustMembershipPricingDataList(new modStoresAadjustMembershipPriceQuery { AadjustMembershipPrice_id = id }).Rows[0]["OrderStatus"]);
            Assert.Single(bll.GetStoresAadjustMembershipPricing_ProductsQuery(new modStoresAadjustMembershipPriceQuery { TissueID = store }, new modProductskQuery()).Rows);
            Assert.Equal("0", bll.AuditStoresAadjustMembershipPriceProductsDataList(new modStoresAadjustMembershipPrice { AadjustMembershipPrice_id = id, Auditor = "admin" }));
        }

        [Fact]
        public void price_change_is_audited_and_unaudited_and_store_discount_goes_from_new_to_audited_to_stopped()
        {
            var change = new bllStoresProductChangePrice();
            string store = NewStore();
            var order = new modStoresProductChangePrice { TissueID = store, products_id = "P001", ChangePrice = 2.5m, Inputer = "admin", Auditor = "admin", StopMan = "admin" };
            string id = change.AddStoresProductChangePrice(order);
            order.ChangePrice = 2.4m;
            // While unaudited, the change can be modified but not stopped. After the audit, modify
            // and delete return "0" and stop returns "1".
            Assert.Equal("1", change.ModifyStoresProductChangePrice(order));
            Assert.Equal("0", change.StopSaveStoresProductChangePrice(order));
            Assert.Equal("1", change.AuditSaveStoresProductChangePrice(order));
            Assert.Equal("0", change.ModifyStoresProductChangePrice(order));
            Assert.Equal("0", change.DeleteSaveStoresProductChangePrice(id));
            Assert.Equal("1", change.StopSaveStoresProductChangePrice(order));
            // The list keeps the last modified price, 2.4, and reports status "0" for the stopped
            // change.
            DataRow row = change.GetStoresProductChangePriceDataList(new modStoresProductChangePrice { TissueID = store }).Rows[0];
            Assert.Equal("0", row["OrderStatus"]);
            Assert.Equal(2.4m, Convert.ToDecimal(row["ChangePrice"]));

            var discount = new bllStoresAllProductsDiscount();
            var all = new modStoresAllProductsDiscount { TissueID = store, DisCount = 0.9m, Inputer = "admin", Auditor = "admin", StopMan = "admin" };
            string second = discount.AddStoresAllProductsDiscount(all);
            all.DisCount = 0.85m;
            // The store discount goes through modify, audit and stop, each returning "1". Its
            // single row keeps 0.85 and ends with status "2".
            Assert.Equal("1", discount.ModifyStoresAllProductsDiscount(all));
            Assert.Equal("1", discount.AuditSaveStoresAllProductsDiscount(all));
            Assert.Equal("1", discount.StopSaveStoresAllProductsDiscount(all));
            row = discount.GetStoresAllProductsDiscountDataList(new modStoresAllProductsDiscount { TissueID = store }).Rows.Cast<DataRow>().Single();
            Assert.Equal(0.85m, Convert.ToDecimal(row["DisCount"]));
            Assert.Equal("2", row["OrderStatus"]);
        }

        [Fact]
        public void a_running_promotion_shows_in_todays_prices_and_a_stopped_one_does_not()
        {
            var onSale = new bllStoresProductsOnSale();
            var control = new bllStoresProductsPriceControl();
            string store = NewStore();
            // Each call builds a fresh order dated today through three days later, so the four
            // promotions share dates but not ids.
            Func<modStoresProductsOnSale> order = () => new modStoresProductsOnSale { TissueID = store, BeginDate = DateTime.Today, EndDate = DateTime.Today.AddDays(3), Inputer = "admin", Auditor = "admin", StopMan = "admin" };
            var byProduct = order();
            // The product promotion is saved as a draft and then audited. The category promotion
            // is saved with "10", and the brand and supplier promotions stay drafts.
            string p = onSale.AddModifySaveStoresProductsOnSale_Products(byProduct, L(new modStoresProductsOnSale_Products { products_id = "P001", OnSalePrice = 2.2m }), "0");
            Assert.Equal("1", onSale.AuditSaveStoresProductsOnSale(byProduct));
            var byCategory = order();
            string c = onSale.AddModifySaveStoresProductsOnSale_Categories(byCategory, L(new modStoresProductsOnSale_Categories { cargoclass_id = "C01", DisCount = 0.5m }), "10");
            string b = onSale.AddModifySaveStoresProductsOnSale_ProductBrand(order(), L(new modStoresProductsOnSale_ProductBrand { ProductBrand_id = "B01", DisCount = 0.8m }), "0");
            string m = onSale.AddModifySaveStoresProductsOnSale_MainSuppliers(order(), L(new modStoresProductsOnSale_MainSuppliers { manufacturers_id = "M01", DisCount = 0.7m }), "0");

            Assert.Equal(0.5m, Convert.ToDecimal(onSale.GetStoresProductsOnSale_CategoriesDataList(new modStoresProductsOnSale_EditQuery { StoresProductsOnSale_id = c }).Select("cargoclass_id='C01'")[0]["DisCount"]));
            Assert.Equal(0.7m, Convert.ToDecimal(onSale.GetStoresProductsOnSale_MainSuppliersDataList(new modStoresProductsOnSale_EditQuery { StoresProductsOnSale_id = m, manufacturers_id = "M01" }).Rows[0]["DisCount"]));
            Assert.Single(onSale.GetStoresProductsOnSale_ProductBrandDataList(new modStoresProductsOnSale_EditQuery()).Select("ProductBrand_id='B01'"));
            Assert.Single(onSale.GetStoresProductsOnSaleProductsDataList(new modProductskQuery { TissueID = store }).Select("products_id='P002'"));
            // Reading the product promotion back by its id and the code 042001 shows its line
            // price of 2.2.
            Assert.Equal(2.2m, Price(onSale.GetModifyAuditStoresProductsOnSaleDataList(p, store, "042001"), "OnSalePrice"));
            Assert.Equal("House brand", onSale.GetStoresProductsOnSale_AllTypeDetailDataList(b, null, "0101").Rows[0]["ProductBrand_name"]);
            // The detail layout for code 042003 names the brand column, and the one for 042004
            // names the supplier column.
            Assert.Contains("\"ProductBrand_name\"", onSale.GetStoresProductsOnSale_DetailField("admin", "042003"));
            Assert.Contains("\"manufacturers_name\"", onSale.GetStoresProductsOnSale_DetailField("admin", "042004"));
            // All four promotions, drafts included, are listed for the store.
            Assert.Equal(4, onSale.GetStoresProductsOnSaleDataList(new modStoresProductsOnSale { TissueID = store }).Rows.Count);

            // Today's prices for P001 come from the two audited orders: 2.2 set directly, and 3.00
            // × 0.5 = 1.5 from the C01 category discount. The drafts add nothing.
            var today = control.GetTheDayStoresProductsPromotionPriceDataList(new modProductskQuery { products_id = "P001" }, new modStoresProductsPromotionPrice { TissueID = store });
            Assert.Equal(new[] { 1.5m, 2.2m }, today.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["PromotionPrice"])).OrderBy(x => x));
            // Stopping the category promotion takes its price away, and deleting the audited
            // product promotion fails with "0". Only p is then left in today's list.
            Assert.Equal("1", onSale.StopSaveStoresProductsOnSale(byCategory));
            Assert.Equal("0", onSale.DeleteSaveStoresProductsOnSaleDataList(p, "042001"));
            today = control.GetTheDayStoresProductsPromotionPriceDataList(new modProductskQuery(), new modStoresProductsPromotionPrice { TissueID = store });
            Assert.Equal(new object[] { p }, today.Rows.Cast<DataRow>().Select(r => r["StoresProductsOnSale_id"]));
            // Four days ahead is past EndDate, which is today plus three, so no promotion applies.
            Assert.Empty(control.GetTheDayStoresProductsPromotionPriceDataList(null, new modStoresProductsPromotionPrice { TissueID = store, PromotionDate = DateTime.Today.AddDays(4) }).Rows);
            // The two drafts are deleted together by passing their ids joined with a comma.
            Assert.Equal("1", onSale.DeleteSaveStoresProductsOnSaleDataList(b + "," + m, null));
        }

        [Fact]
        public void bundle_is_saved_listed_audited_and_stopped()
        {
            var bll = new bllStoresProductBundling();
            string store = NewStore(), code = Code("PB");
            Func<string, decimal, modStoresProductBundling> row = (p, n) => new modStoresProductBundling { BundlingCode = code, BundlingName = "Snack pack", TissueID = store, products_id = p, products_Number = n, BundlingPrice = 2m, Inputer = "admin", Auditor = "admin", StopMan = "admin" };
            // The product picker finds exactly one product for the name filter iscu.
            Assert.Single(bll.GetStoresProductBundling_ProductDataList(new modProductskQuery { products_name = "iscu" }).Rows);
            Assert.Equal(code, bll.AddAndModifyStoresProductBundling(L(row("P001", 1)), "0"));
            // Saving under the same code replaces its lines, leaving two: P001 × 2 and P002 × 1.
            // The shown bundle money of 6 equals (2 + 1) × the bundle price of 2.
            Assert.Equal(code, bll.AddAndModifyStoresProductBundling(L(row("P001", 2), row("P002", 1)), "0"));
            Assert.Equal(2, bll.GetModifyAuditStoresProductBundling_ProductDataList(code).Rows.Count);
            Assert.Equal(6m, Convert.ToDecimal(bll.GetStoresProductBundlingShowDataList(new modStoresProductBundlingQuery { BundlingCode = code }).Rows[0]["BundlingMoney"]));
            // Audit and stop use only the header fields, so the product is null and the number 0.
            // After the audit, saving and deleting both return "0".
            Assert.Equal("1", bll.AuditSaveStoresProductBundling(row(null, 0)));
            Assert.Equal("0", bll.AddAndModifyStoresProductBundling(L(row("P001", 1)), "0"));
            Assert.Equal("0", bll.DeleteStoresProductBundling(code));
            Assert.Equal("1", bll.StopSaveStoresProductBundling(row(null, 0)));
        }

        [Fact]
        public void exchange_order_applies_to_a_big_enough_sale_and_the_exchange_takes_stock()
        {
            var bll = new bllStoresRedemption();
            string store = NewStore(), sale = Code("R"), small = Code("R"), storage = Code("S");
            // One storage for the store holds 10 of P002, and two sales are made from it: 50,
            // above the exchange threshold of 30, and 5, below it.
            Execute("insert into tbl_storage (storage_id, storage_name, TissueID) values (@s, 'Test stock', @t); "
                + "insert into tbl_stocksdetail (storage_id, products_id, stocksdetail_Number) values (@s, 'P002', 10); "
                + "insert into tbl_PosRetailMainOrder (PosRetailMainOrder_id, TissueID, storage_id, RealMoney) values (@o, @t, @s, 50), (@o2, @t, @s, 5)",
                P("@s", storage), P("@t", store), P("@o", sale), P("@o2", small));
            Assert.Equal(10m, Price(bll.GetStoresActualRedemptionProductsDataList(new modProductskQuery { storage_id = storage }), "stocksNumber", "P002"));
            var order = new modStoresRedemption { TissueID = store, RedemptionName = "Add one", FullMoney = 30, BeginDate = DateTime.Today, EndDate = DateTime.Today, Inputer = "admin", StopMan = "admin" };
            var lines = L(new modStoresRedemption_Product { products_id = "P002", RedemptionPrice = 1m, RedemptionNumber = 2 }, new modStoresRedemption_Product { products_id = "P001", RedemptionPrice = 0.5m, RedemptionNumber = 1 });
            string draft = bll.AddModifySaveStoresActualRedemption(order, lines, "0");
            // The draft is deleted and its id is cleared from the order, so the save with "10"
            // makes a new, audited order. Auditing it again returns "0".
            Assert.Equal("1", bll.DeleteSaveStoresActualRedemption(draft));
            order.StoresRedemption_id = null;
            string id = bll.AddModifySaveStoresActualRedemption(order, lines, "10");
            Assert.Equal("0", bll.AuditSaveStoresActualRedemption(order));
            Assert.Equal(2, bll.GetStoresRedemption_ShowProductDataList(id).Rows.Count);
            Assert.Equal("1", bll.GetStoresRedemptionDataList(new modStoresRedemption { TissueID = store }).Rows[0]["OrderStatus"]);
            Assert.Equal(2, bll.GetStoresRedemptionProductQueryDataList(new modStoresRedemptionQuery { TissueID = store }, new modProductskQuery { cargoclass_id = "C01" }).Rows.Count);

            var query = new modStoresRedemptionQuery { TissueID = store };
            // Only the 50 sale reaches the FullMoney of 30, so the 5 sale is left out.
            Assert.Equal(new object[] { sale }, bll.GetStoresActualRedemption_SaleOrderDataList(query).Rows.Cast<DataRow>().Select(r => r["PosRetailMainOrder_id"]));
            query.PosRetailMainOrder_id = sale;
            // The sale may take up to 2 of P002, the RedemptionNumber. Exchanging 1 leaves 1 and
            // lowers stock from 10 to 9.
            Assert.Equal(2m, Price(bll.GetStoresActualRedemption_ProductforchangeDataList(query), "CanNumber", "P002"));
            Assert.Equal("1", bll.AddSaveStoresActualRedemption_Product(L(new modStoresActualRedemption_Product { PosRetailMainOrder_id = sale, StoresRedemption_id = id, products_id = "P002", products_Number = 1, products_Price = 1m, Inputer = "cashier" })));
            Assert.Equal(1m, Price(bll.GetStoresActualRedemption_ProductforchangeDataList(query), "CanNumber", "P002"));
            Assert.Equal(9m, Price(bll.GetStoresActualRedemptionProductsDataList(new modProductskQuery { storage_id = storage }), "stocksNumber", "P002"));
            Assert.Equal("1", bll.StopSaveStoresRedemption(order));
            // Once the offer is stopped, no sale qualifies.
            Assert.Empty(bll.GetStoresActualRedemption_SaleOrderDataList(new modStoresRedemptionQuery { TissueID = store }).Rows);
        }

        [Fact]
        public void coupon_batch_reports_a_duplicate_code_and_its_codes_are_issued_against_a_sale()
        {
            var bll = new bllStoresCouponBathCreate();
            string store = NewStore(), sale = Code("R"), c1 = Code("CP"), c2 = Code("CP");
            // A member sale of 80, used to issue coupons. The batch needs a sale of at least 50
            // and gives 10 off.
            Execute("insert into tbl_PosRetailMainOrder (PosRetailMainOrder_id, TissueID, MembershipInfo_id, RealMoney) values (@o, @t, 'V0001', 80)",
                P("@o", sale), P("@t", store));
            var batch = new modStoresCouponBathCreate { CouponName = "Ten off", TissueID = store, CouponMoney = 10, FullMoney = 50, Inputer = "admin", Auditor = "admin" };
            Func<string[], List<modStoresCouponCodeList>> codes = cs => cs.Select(c => new modStoresCouponCodeList { CouponCode = c, Couponbarcode = "B" + c }).ToList();
            Assert.True(bll.existCouponCode("CP000001"));
            // CP000001 already exists, so a batch that holds it is refused with -1. The batch id
            // is cleared before the next add.
            Assert.Equal(-1, bll.AddCode(batch, codes(new[] { c1, "CP000001" })));
            batch.StoresCouponBathCreate_id = null;
            Assert.Equal(1, bll.AddCode(batch, codes(new[] { c1 })));
            // UpdateCode replaces the codes with two and returns that count. After the audit,
            // update and delete return 0, and the code count stays 2.
            Assert.Equal(2, bll.UpdateCode(batch, codes(new[] { c1, c2 })));
            Assert.True(bll.existCouponbarcode("B" + c2));
            Assert.Equal(2, bll.GetCodeList(new modStoresCouponCodeList { StoresCouponBathCreate_id = batch.StoresCouponBathCreate_id }).Rows.Count);
            Assert.Equal(1, bll.Audit(batch));
            Assert.Equal(0, bll.UpdateCode(batch, codes(new[] { c1 })));
            Assert.Equal(0, bll.Delete(batch));
            Assert.Equal(2L, bll.GetList(new modStoresCouponBathCreate { TissueID = store }).Rows[0]["CodeNumber"]);

            Assert.Equal("First member", bll.GetPosRetailMainOrderList(new modPosRetailMainOrder()).Select("PosRetailMainOrder_id='" + sale + "'")[0]["MemberName"]);
            // The sale amount decides which batches are offered: 40 is below the FullMoney of 50,
            // so none are, while 80 qualifies with 2 free codes.
            Assert.Empty(bll.GetStoresCouponBathCreateList(new modStoresCouponBathCreate { TissueID = store }, "40").Rows);
            Assert.Equal(2L, bll.GetStoresCouponBathCreateList(new modStoresCouponBathCreate { TissueID = store }, "80").Rows[0]["FreeNumber"]);
            // Issuing 1 code against the sale marks one code as released with that sale's id and
            // leaves the other unissued, listed in that order.
            Assert.Equal(1, bll.Save(L(new modStoresCouponRelease { PosRetailMainOrder_id = sale, StoresCouponBathCreate_id = batch.StoresCouponBathCreate_id, ReleaseNumber = 1 })));
            DataTable issued = bll.GetStoresCouponIntegratedQuery(new modStoresCouponBathCreate { StoresCouponBathCreate_id = batch.StoresCouponBathCreate_id });
            Assert.Equal(new[] { "1", "0" }, issued.Rows.Cast<DataRow>().Select(r => r["IsRelease"].ToString()));
            Assert.Equal(sale, issued.Rows[0]["ReleaseOrder_id"]);
        }

        [Fact]
        public void points_exchanged_for_a_coupon_and_points_adjustments_change_the_member_points()
        {
            string member = Code("V"), c1 = Code("CP");
            Execute("insert into tbl_MembershipInfo (MembershipInfo_id, MemberName, MemberIntegral) values (@m, 'Test member', 100); "
                + "insert into tbl_StoresCouponCodeList (StoresCouponBathCreate_id, CouponCode) values ('CB0001', @c)", P("@m", member), P("@c", c1));
            // Reads the member's points straight from the table after each step.
            Func<decimal> points = () => Convert.ToDecimal(Scalar("select MemberIntegral from tbl_MembershipInfo where MembershipInfo_id=@m", P("@m", member)));

            var exchange = new bllMemberIntegralExchangeCoupon();
            Func<decimal, List<modMemberIntegralExchangeCoupon>> take = x => L(new modMemberIntegralExchangeCoupon { MembershipInfo_id = member, CouponCode = c1, ExchangeIntegral = x, Inputer = "admin" });
            // Exchanging 60 points for the seeded coupon code leaves 100 − 60 = 40. The member's
            // coupon list then shows that batch's name.
            Assert.Equal(1, exchange.Add(take(60)));
            Assert.Equal(40m, points());
            Assert.Equal("Five off", exchange.GetList(new modStoresCouponCodeList { MembershipInfo_id = member }).Rows.Cast<DataRow>().Single()["CouponName"]);

            var adjust = new bllMemberIntegralAdjustment();
            // An adjustment of +25 raises the points from 40 to 65.
            Assert.Equal(1, adjust.Add(new modMemberIntegralAdjustment { MembershipInfo_id = member, AdjustIntegral = 25, AdjustReason = "Goodwill", Inputer = "admin" }));
            Assert.Equal(65m, points());
        }

        [Fact]
        public void Points_for_an_unknown_coupon_code_are_not_taken()
        {
            string member = Code("V");
            Execute("insert into tbl_MembershipInfo (MembershipInfo_id, MemberName, MemberIntegral) values (@m, 'Test member', 100)", P("@m", member));
            // A code that is not in the coupon table gives 0. The member keeps 100 points and no
            // exchange row is written.
            Assert.Equal(0, new bllMemberIntegralExchangeCoupon().Add(L(new modMemberIntegralExchangeCoupon { MembershipInfo_id = member, CouponCode = Code("CP"), ExchangeIntegral = 40 })));
            Assert.Equal(100m, Convert.ToDecimal(Scalar("select MemberIntegral from tbl_MembershipInfo where MembershipInfo_id=@m", P("@m", member))));
            Assert.Equal(0L, Scalar("select count(*) from tbl_MemberIntegralExchangeCoupon where MembershipInfo_id=@m", P("@m", member)));
        }

        [Fact]
        public void Every_layout_gives_its_columns()
        {
            // For each type in the StoreManagement namespace, every public method whose name ends
            // in Field is called on a new instance of that type. Each gets as many of the
            // arguments admin and 042002 as it takes, and its result must contain FieldName.
            foreach (Type t in typeof(bllStoresRedemption).Assembly.GetTypes().Where(t => t.Namespace == "SYS.Bll.StoreManagement"))
                foreach (var m in t.GetMethods().Where(m => m.Name.EndsWith("Field")))
                    Assert.Contains("FieldName", (string)m.Invoke(Activator.CreateInstance(t), new object[] { "admin", "042002" }.Take(m.GetParameters().Length).ToArray()));
        }
    }
}
