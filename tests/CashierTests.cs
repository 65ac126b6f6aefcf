/*
 * Integration tests for the cashier business class, run against a live MySQL database through the
 * static Scalar, Execute and P helpers. Each test makes random codes with Code() so that rows left
 * by earlier runs do not collide. The tests also depend on seeded rows such as product P001,
 * bundle PB0001, member 8800000001 and coupon CP000002. The sale test first seeds stock and an
 * unused coupon. It then posts a full order and reads the stock and coupon state back.
 */
using System;
using System.Data;
using System.Linq;
using SYS.Bll.StoreRetailManagement;
using SYS.Model.StoreRetailManagement;
using SYS.Model.StoresCouponManagement;
using static SYS.Cmn.MySqlControl.MySQLHelper;
using Xunit;

namespace Tests
{
    public class CashierTests
    {
        /// <summary>
        /// "T" plus the first 8 hex digits of a new GUID gives a 9-character code such as
        /// "T3f9a01bc", so a clash with existing keys is unlikely.
        /// </summary>
        private static string Code() => "T" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Reads the stock count of one storage and product pair; Scalar gives the first column of
        /// the result.
        /// </summary>
        private static decimal Stock(string s, string p) => Convert.ToDecimal(Scalar("select stocksdetail_Number from tbl_stocksdetail where storage_id=@s and products_id=@p", P("@s", s), P("@p", p)));

        [Fact]
        public void Counter_finds_the_shift_products_bundles_member_and_coupon()
        {
            var bll = new bllStoresRetailProductsCashier();
            string oper = Code(), store = Code();
            // A fresh operator has no duty row yet, so the check gives "0". After AddPosOperOnDuty
            // it gives "1", and the lookup returns the id that the add produced.
            Assert.Equal("0", bll.IsExitsPosOperOnDuty(oper));
            string shift = new bllPosOperOnDuty().AddPosOperOnDuty(new modPosOperOnDuty { OperID = oper, TissueID = "0101", storage_id = "S02" });
            Assert.Equal("1", bll.IsExitsPosOperOnDuty(oper));
            Assert.Equal(shift, bll.GetPosOperOnDuty(oper).Rows[0]["PosOperOnDuty_id"]);

            Execute("insert into tbl_StoresProductPrice (TissueID, products_id, retailPrice) values (@t, 'P001', 2.70)", P("@t", store));
            // The price is inserted straight into the table for a new store code. DataTable.Select
            // then picks the P001 row out of the list.
            Assert.Equal(2.70m, bll.GetStoresRetailProductsDataList(new modPosRetailProductsQuery { TissueID = store }).Select("products_id='P001'")[0]["retailPrice"]);
            Assert.Equal(2, bll.GetStoresRetailProductBundlingDataList(new modPosRetailProductsQuery { TissueID = "0101", BundlingCode = "PB0001" }).Rows.Count);

            Assert.Equal("First member", bll.GetStoresRetailMembershipInfoDt("8800000001").Rows[0]["MemberName"]);
            Assert.Contains("\"MembershipInfo_id\":\"V0001\"", bll.GetStoresRetailMembershipInfo_Json("8800000001"));
            // A coupon can be found by barcode plus its 4-digit code with an empty coupon code. A
            // wrong 4-digit code with a valid coupon code finds nothing.
            Assert.Equal("CP000002", bll.GetStoresCouponCodeInfoDt("", "2900000000028", "0028").Rows[0]["CouponCode"]);
            Assert.Empty(bll.GetStoresCouponCodeInfoDt("CP000002", "", "9999").Rows);
            Assert.Contains("\"CouponMoney\":5", bll.GetStoresCouponCodeInfo_Json("CP000002", "", ""));
        }

        [Fact]
        public void Settings_rule_discount_rounding_and_price_edit()
        {
            var bll = new bllStoresRetailProductsCashier();
            // With the seeded settings, a discount of exactly 20 on an order of 100 is allowed,
            // and one cent more is refused.
            Assert.Equal("1", bll.GetAllowMaxOrderDisCount("100", "20"));
            Assert.Equal("0", bll.GetAllowMaxOrderDisCount("100", "20.01"));
            // The 0.34 is dropped, leaving "12.00".
            Assert.Equal("12.00", bll.GetIsMaLingValueToMax("12.34"));
            Assert.Equal("0", bll.GetNowIsAllowEditProductPrice("0101", "cashier"));
        }

        [Fact]
        public void A_sale_lowers_stock_and_uses_its_coupon()
        {
            var bll = new bllStoresRetailProductsCashier();
            string store = Code(), user = Code(), coupon = Code();
            Execute("insert into tbl_stocksdetail (storage_id, products_id, stocksdetail_Number) values (@s, 'P001', 10), (@s, 'P002', 10)", P("@s", store));
            Execute("insert into tbl_StoresCouponCodeList (StoresCouponBathCreate_id, CouponCode, Couponbarcode) values ('CB0001', @c, @c)", P("@c", coupon));
            // Stock moves for both the plain lines and the bundle lines. P001 goes from 10 to 7 (2
            // sold plus 1 in the bundle), and P002 goes from 10 to 9. The 16.5 order less the 5
            // coupon gives the 11.5 paid.
            string sale = bll.AddSavePosRetailMainOrder(
                new modPosRetailMainOrder { TissueID = store, storage_id = store, OrderMoney = 16.5m, DisCountMoney = 5, RealMoney = 11.5m, Inputer = user },
                new[] { new modPosRetailMainOrder_Products { products_id = "P001", products_Number = 2, products_Price = 3, products_Money = 6 } },
                new[] { "P001", "P002" }.Select(p => new modPosRetailMainOrder_ProductBundling { BundlingCode = "PB0001", products_id = p, products_Number = 1 }).ToList(),
                new[] { new modPosRetailMainOrderMoneyMoth { MoneyMoth_id = "01", PayMoney = 11.5m } },
                new modPosRetailDeliveryReceivingInfo { ReceivingAddress = "Main street 1" },
                new[] { new modStoresCouponWithoverRecord { CouponCode = coupon, CouponMoney = 5 } });

            Assert.Equal(sale, bll.GetMaxPosRetailMainOrder_id(store, user));
            Assert.Equal(7m, Stock(store, "P001"));
            Assert.Equal(9m, Stock(store, "P002"));
            // Saving the order marks the coupon used and links it to the new order id.
            DataRow used = bll.GetStoresCouponCodeInfoDt(coupon, "", "").Rows[0];
            Assert.Equal("1", used["IsUsed"]);
            Assert.Equal(sale, used["UsedOrder_id"]);
        }

        [Fact]
        public void Every_counter_layout_gives_its_columns()
        {
            var bll = new bllStoresRetailProductsCashier();
            // Reflection calls every public method whose name ends in "Field" with the single
            // argument "admin". Each must return text that contains "FieldName".
            foreach (var m in bll.GetType().GetMethods().Where(m => m.Name.EndsWith("Field")))
                Assert.Contains("FieldName", (string)m.Invoke(bll, new object[] { "admin" }));
        }
    }
}
