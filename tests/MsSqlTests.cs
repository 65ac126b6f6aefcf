/*
 * Runs the T-SQL business jobs on MariaDB: the product unit price from stock, function menus by
 * parent id, system parameter updates, and settings layouts under the MSSQL data tag.
 * SysCmnVar.DataTag is static, process-wide state, so each test that switches it sets it back to
 * MYSQL in a finally block. The shared DataTag collection makes xUnit run these tests one after
 * another rather than at the same time. Code() gives each test fresh names so rows inserted by
 * earlier runs do not collide.
 */
using System.Collections.Generic;
using System.Data;
using SYS.Bll.setting;
using SYS.Bll.SysBase;
using SYS.Bll.SysPubvar;
using SYS.Cmn;
using SYS.Cmn.MySqlControl;
using SYS.Model.setting;
using SYS.Model.SysBase;
using Xunit;

namespace Tests
{
    /// <summary>The T-SQL jobs, run through the SQL Server stand-in (stubs/) on MariaDB.</summary>
    [Collection("DataTag")]
    public class MsSqlTests
    {
        static string Code() => "T" + System.Guid.NewGuid().ToString("N").Substring(0, 8);

        [Fact]
        public void Product_unit_price_is_the_stock_value_over_the_stock_quantity()
        {
            string pid = Code();
            // Two storages hold the same new product at different quantities and prices, so the
            // price must be averaged across storages.
            MySQLHelper.Execute("insert into tbl_stocksdetail (storage_id, products_id, stocksdetail_Number, stocksdetail_Price) values " +
                "('S01', @p, 10, 2), ('S02', @p, 30, 3)", MySQLHelper.P("@p", pid));
            bllsyscommon bll = new bllsyscommon();

            // The unit price is total stock value over total quantity: (10 × 2 + 30 × 3) / (10 +
            // 30) = 110 / 40 = 2.75.
            DataTable dt = bll.GetProductUnitPriceByPId(pid);
            Assert.Equal(2.75m, (decimal)dt.Rows[0]["productUnitPrice"]);
            // An empty product id returns null instead of an empty table.
            Assert.Null(bll.GetProductUnitPriceByPId(""));
        }

        [Fact]
        public void Function_menus_come_by_one_or_more_parent_ids()
        {
            string a = Code(), b = Code();
            MySQLHelper.Execute("insert into tab_FuntionMenu (MenuID, MenuName, menuparentid) values " +
                "(concat(@a, '1'), 'A1', @a), (concat(@a, '2'), 'A2', @a), (concat(@b, '1'), 'B1', @b)",
                MySQLHelper.P("@a", a), MySQLHelper.P("@b", b));
            bllsyscommon bll = new bllsyscommon();

            // Parent a has two children and b has one, so asking for a alone must return only a's
            // 2 rows.
            DataTable one = bll.GetFunctionMenuByMenuParentID(a);
            Assert.Equal(2, one.Rows.Count);
            Assert.Equal(a, one.Rows[0]["menuparentid"]);
            // Both parents are passed in one string, a, then a comma, then b in quotes, and the
            // rows of both come back: 2 + 1 = 3.
            Assert.Equal(3, bll.GetFunctionMenuByMenuParentID(a + ", '" + b + "'").Rows.Count);
        }

        [Theory]
        [InlineData("MSSQL")]
        [InlineData("MYSQL")]
        public void System_parameter_updated_under_either_tag_reads_back(string tag)
        {
            string name = Code();
            MySQLHelper.Execute("insert into tbl_tsysconfig (sconNO, sconName, sconValue) values (9001, @n, '1')", MySQLHelper.P("@n", name));
            // The new row's generated SconId is read back so that Update and GetValue can address
            // it by id.
            int id = System.Convert.ToInt32(MySQLHelper.Scalar("select SconId from tbl_tsysconfig where sconName=@n", MySQLHelper.P("@n", name)));
            SysCmnVar.DataTag = tag;
            try
            {
                bllstsysconfigData bll = new bllstsysconfigData();
                // Update returns the count of changed rows, 1 here. The new value must then read
                // back both by id and through the list filtered on the name.
                Assert.Equal(1, bll.Update(new List<modtsysconfig> { new modtsysconfig { SconId = id, sconValue = "0.75" } }));
                Assert.Equal("0.75", bll.GetValue(id.ToString()));
                DataTable dt = bll.GetList(new modtsysconfigData { sconName = name });
                Assert.Equal("0.75", ((DataRow)Assert.Single(dt.Rows))["sconValue"]);
            }
            finally { SysCmnVar.DataTag = "MYSQL"; }
        }

        [Fact]
        public void System_setting_layouts_under_MSSQL_leave_out_what_the_user_hides()
        {
            string user = Code(), key = "sp_SystemSettingsShowField";
            // The retail layout is read under the default tag before the switch. The last
            // assertion therefore shows that hiding a field under another key leaves this layout
            // as it was.
            string retail = new bllstsysconfigData().GetStoreRetailSettingWebShowField(user);
            SysCmnVar.DataTag = "MSSQL";
            try
            {
                bllSysuserFiledLimits limits = new bllSysuserFiledLimits();
                modSysuserFiledLimits setting = limits.GetSetShowFiledToSysUserFiledListJson(key, user);
                // The replace removes sconName only when it sits between two commas, so it must be
                // neither first nor last in the list for the hide to take effect.
                setting.ShowFieldList = setting.ShowFieldList.Replace(",sconName,", ",");
                Assert.Equal("1", limits.SaveSetShowFieldToSysUserField(setting));
                bllstsysconfigData bll = new bllstsysconfigData();
                Assert.DoesNotContain("\"sconName\"", bll.GetSystemSettingsShowField(user));
                // sconValue is still present, so only the hidden field left the layout.
                Assert.Contains("\"sconValue\"", bll.GetSystemSettingsShowField(user));
                Assert.Equal(retail, bll.GetStoreRetailSettingWebShowField(user));
            }
            finally { SysCmnVar.DataTag = "MYSQL"; }
        }
    }
}
