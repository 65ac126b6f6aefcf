using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYS.Bll.StoreManagement;
using SYS.Cmn.MySqlControl;
using SYS.Model.ProductsComm;
using SYS.Model.StoreManagement;
using Xunit;

namespace Tests
{
    public class StoreManagementTests
    {
        private static string Code(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>A store of its own under the city store, so that its prices are the test's alone.</summary>
        private static string NewStore()
        {
            string t = "0101" + Guid.NewGuid().ToString("N").Substring(0, 6);
            MySQLHelper.Execute("insert into tbl_TissueAgency (TissueID, TissueName, TissueParentID) values (@t, 'Test store', '0101')", MySQLHelper.P("@t", t));
            return t;
        }

        private static decimal Price(DataTable dt, string column, string product = "P001")
        {
            return Convert.ToDecimal(dt.Select("products_id='" + product + "'")[0][column]);
        }

        [Fact]
        public void StoreManagement_audited_retail_price_order_sets_the_store_price_and_is_locked()
        {
            bllStoresAadjustRetailPrice bll = new bllStoresAadjustRetailPrice();
            string store = NewStore();
            modProductskQuery pick = new modProductskQuery { TissueID = store, products_id = "P001" };
            Assert.Equal(3.00m, Price(bll.GetStoresAadjustRetailPriceProductsDataList(pick), "retailPrice"));

            var order = new modStoresAadjustRetailPrice { TissueID = store, Inputer = "admin" };
            var lines = new List<modStoresAadjustRetailPrice_Product> { new modStoresAadjustRetailPrice_Product { products_id = "P001", OldPrice = 3m, NewPrice = 3.5m } };
            string id = bll.ModifySaveStoresAadjustRetailPrice(order, lines, "0");
            lines[0].NewPrice = 3.3m;
            Assert.Equal(id, bll.ModifySaveStoresAadjustRetailPrice(order, lines, "0"));
            Assert.Equal(3.3m, Price(bll.GetModifyAuditStoresAadjustRetailPriceProductsDataList(id, store), "NewPrice"));
            Assert.Empty(bll.GetStoresAadjustRetailPricing_ProductListDataList(id, "0102").Rows);
            Assert.Single(bll.GetStoresAadjustRetailPricingDataList(new modStoresAadjustRetailPriceQuery { TissueID = store }).Rows);

            order.Auditor = "admin";
            Assert.Equal("1", bll.AuditStoresAadjustRetailPriceProductsDataList(order));
            Assert.Equal(3.3m, Price(bll.GetStoresAadjustRetailPriceProductsDataList(pick), "retailPrice"));
            Assert.Equal(3.00m, Price(bll.GetStoresAadjustRetailPriceProductsDataList(new modProductskQuery { products_id = "P001" }), "retailPrice"));
            Assert.Equal("0", bll.ModifySaveStoresAadjustRetailPrice(order, lines, "0"));
            Assert.Equal("0", bll.DeleteSaveStoresAadjustRetailPriceProducts(id));
            var history = bll.GetStoresAadjustRetailPricing_ProductHistoryPriceQuery(new modStoresAadjustRetailPriceQuery { TissueID = store, OrderStatus = "1" }, new modProductskQuery { products_name = "rack" });
            Assert.Equal(3.3m, Price(history, "NewPrice"));
        }

        [Fact]
        public void StoreManagement_member_price_order_saved_with_tag_10_is_audited_and_sets_the_member_price()
        {
            bllStoresAadjustMembershipPrice bll = new bllStoresAadjustMembershipPrice();
            string store = NewStore();
            var lines = new List<modStoresAadjustMembershipPrice_Product> { new modStoresAadjustMembershipPrice_Product { products_id = "P002", NewPrice = 5.1m } };
            string draft = bll.ModifySaveStoresAadjustMembershipPrice(new modStoresAadjustMembershipPrice { TissueID = store, Inputer = "admin" }, lines, "0");
            Assert.Equal("1", bll.DeleteSaveStoresAadjustMembershipPriceProducts(draft));
            Assert.Empty(bll.GetStoresAadjustMembershipPricing_ProductListDataList(draft, store).Rows);

            string id = bll.ModifySaveStoresAadjustMembershipPrice(new modStoresAadjustMembershipPrice { TissueID = store, Inputer = "admin" }, lines, "10");
            var pick = bll.GetStoresAadjustMembershipPriceProductsDataList(new modProductskQuery { TissueID = store, cargoclass_id = "C01" });
            Assert.Equal(5.1m, Price(pick, "membersPrice", "P002"));
            Assert.Equal(6.00m, Price(pick, "retailPrice", "P002"));
            Assert.Equal("1", bll.GetStoresAadjustMembershipPricingDataList(new modStoresAadjustMembershipPriceQuery { AadjustMembershipPrice_id = id }).Rows[0]["OrderStatus"]);
            Assert.Single(bll.GetStoresAadjustMembershipPricing_ProductsQuery(new modStoresAadjustMembershipPriceQuery { TissueID = store }, new modProductskQuery()).Rows);
            Assert.Equal("0", bll.AuditStoresAadjustMembershipPriceProductsDataList(new modStoresAadjustMembershipPrice { AadjustMembershipPrice_id = id, Auditor = "admin" }));
        }
    }
}
