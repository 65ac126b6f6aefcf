/*
 * Checks the login and grid-layout business classes against seeded data under the MySQL data tag.
 * The first class logs in a seeded cashier and checks that the user record, its menus and its page
 * functions are limited to what that user's rule grants, and that user ids holding a quote can be
 * looked up. The second class reads each grid's layout string and requires that every FieldName it
 * lists is a column of the table that grid shows. It also checks that a column hidden for one user
 * drops out of that user's layout while other users still see it.
 */
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using SYS.Bll;
using SYS.Bll.SysBase;
using SYS.Bll.basicinfo;
using SYS.Bll.GoldCenter;
using SYS.Bll.GoodsWarehouse;
using SYS.Bll.StoreManagement;
using SYS.Bll.StoreRetailManagement;
using SYS.Bll.SysPubvar;
using SYS.Bll.WholesaleSalesMsg;
using SYS.Model.GoldCenter;
using SYS.Model.ProductsComm;
using SYS.Model.StoreRetailManagement;
using SYS.Model.SysBase;
using SYS.Model.SysPubvar;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        [Fact]
        public void Login_gives_the_user_and_only_its_menus_and_page_rights()
        {
            Blllogin login = new Blllogin("MYSQL");
            // GetUserByUserID returns a result whose User property holds the record. The seeded
            // cashier belongs to organisation 0101 and carries rule R02.
            Msysuser user = login.GetUserByUserID("cashier").User;
            Assert.Equal("Store cashier", user.UserName);
            Assert.Equal("0101", user.TissueID);
            Assert.Equal("R02", user.RuleID);

            // Menus granted through rule R02 come back as exactly 03 and 0301. They are sorted
            // before comparing, so row order does not matter, and the table form of the same
            // rights has the same 2 rows.
            var menus = login.GetSysuserMenuLimits_Page("cashier", "R02").Select(m => m.MenuID).ToList();
            Assert.Equal(new[] { "03", "0301" }, menus.OrderBy(m => m));
            Assert.Equal(2, login.GetSysuserMenuLimitsPage("cashier").Rows.Count);
            // Page rights are per page: Cashier.aspx grants the cashier one function, while
            // sysuser.aspx grants none.
            Assert.Single(login.GetSysuserPageFunLimits_Page("cashier", "Cashier.aspx"));
            Assert.Empty(login.GetSysuserPageFunLimits_Page("cashier", "sysuser.aspx"));
        }

        [Fact]
        public void Unknown_user_gives_no_session()
        {
            // An unknown id gives null, not an empty result object, and the quote inside the id
            // must not break the lookup.
            Assert.Null(new Blllogin("mysql").GetUserByUserID("no'body"));
        }

        [Fact]
        public void A_user_whose_id_holds_a_quote_logs_in()
        {
            // A quote followed by 8 GUID hex characters gives an id that no earlier run has used.
            // SysUserAdd returns "1" on success, and the login lookup must then find the user by
            // that same quoted id.
            string id = "o'" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.Equal("1", new Bsysuser().SysUserAdd(new Msysuser { UserID = id, UserName = "Quoted" }));
            Assert.Equal("Quoted", new Blllogin("MYSQL").GetUserByUserID(id).User.UserName);
        }
    }

    public class FieldLayoutTests
    {
        [Fact]
        public void A_layout_names_only_columns_of_the_list_its_grid_shows()
        {
            modDataByPage page = new modDataByPage { PageIndex = 1, PageSize = 20 };
            // Each pair fetches the layout for admin and the list its grid binds to. Paged lists
            // get page 1 of 20, and the other lists get empty or simple filters, because only
            // their columns are checked.
            Check(new Bsysuser().GetSysUserShowField("admin"), new Bsysuser().GetSysUserDataList(new Msysuser()));
            Check(new bllproducts_model().GetOneproductShowField("admin"), new bllproducts_model().GetOneproduct_multiprovider(new modProductskQuery(), page));
            Check(new bllsyscommon().GetDistributionUserCommonField("admin"), new bllsyscommon().GetDistributionUserCommonListDT("", ""));
            Check(new bllStorageCheckBatch().StorageCheckBatchAuditProShowField("admin"), new bllStorageCheckBatch().GetAuditProList("PD0001", null, null));
            Check(new bllMembershipInfo().GetMembershipInfoFiled("admin"), new bllMembershipInfo().GetList(new modMembershipInfo(), page));
            Check(new bllPosOperOnDuty().GetStoreRetailPosOperOnDutyQueryField("admin"),
                new bllPosOperOnDuty().GetPosOperOnDutyAndApproachToQueryDataList(new modPosOperOnDutyQuery()));
            Check(new bllStoresAadjustRetailPrice().GetStoresAadjustRetailPricing_ProductField("admin"),
                new bllStoresAadjustRetailPrice().GetStoresAadjustRetailPricing_ProductListDataList("x", "0101"));
            Check(new bllWholesaleSalesReturns().GetReturnsSelectOldWholesaleSalesConfirmOrder_ProductField("admin"),
                new bllWholesaleSalesReturns().GetOldWholesaleSalesConfirmOrderProductsDataList("x", "", ""));
        }

        static void Check(string layout, DataTable list)
        {
            // Collects every value written as "FieldName":"...", with no spaces around the colon.
            // A layout that yields none fails the NotEmpty check, so a layout in another shape
            // cannot pass without being checked.
            var fields = Regex.Matches(layout, "\"FieldName\":\"([^\"]*)\"").Select(m => m.Groups[1].Value).ToList();
            Assert.NotEmpty(fields);
            // Column names are compared exactly, so a layout field whose case or spelling differs
            // from the list column fails here.
            Assert.All(fields, f => Assert.Contains(f, list.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
        }

        [Fact]
        public void A_column_that_a_user_hides_is_gone_from_its_layout_only()
        {
            bllSysuserFiledLimits limits = new bllSysuserFiledLimits();
            // A random user id gives this test its own field setting, so the admin layout and the
            // other tests are not affected.
            string key = "sp_numunitField", user = "u" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            // Without a user argument the layout for this key holds the full field list,
            // numunit_name included.
            Assert.Contains("numunit_name", limits.GetSysUserFiledListJson(key));

            modSysuserFiledLimits setting = limits.GetSetShowFiledToSysUserFiledListJson(key, user);
            Assert.Contains("numunit_name", setting.ShowFieldList);
            // ShowFieldList is comma-separated. Dropping one name and saving, with "1" for
            // success, stores the shorter list for this user only.
            setting.ShowFieldList = string.Join(",", setting.ShowFieldList.Split(',').Where(f => f != "numunit_name"));
            Assert.Equal("1", limits.SaveSetShowFieldToSysUserField(setting));

            Assert.DoesNotContain("numunit_name", limits.GetSysUserFiledListJson(key, user));
            // numunit_id stays while numunit_name goes, and admin still sees numunit_name, so
            // hiding works per column and per user. Reading the setting again shows that the saved
            // list persisted.
            Assert.Contains("numunit_id", limits.GetSysUserFiledListJson(key, user));
            Assert.Contains("numunit_name", limits.GetSysUserFiledListJson(key, "admin"));
            Assert.DoesNotContain("numunit_name", limits.GetSetShowFiledToSysUserFiledListJson(key, user).ShowFieldList);
        }
    }
}
