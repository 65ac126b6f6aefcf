using System.Linq;
using SYS.Bll;
using SYS.Bll.SysBase;
using SYS.Model.SysBase;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        [Fact]
        public void Login_gives_the_user_and_only_its_menus_and_page_rights()
        {
            Blllogin login = new Blllogin("MYSQL");
            Msysuser user = login.GetUserByUserID("cashier").User;
            Assert.Equal("Store cashier", user.UserName);
            Assert.Equal("0101", user.TissueID);
            Assert.Equal("R02", user.RuleID);

            var menus = login.GetSysuserMenuLimits_Page("cashier", "R02").Select(m => m.MenuID).ToList();
            Assert.Equal(new[] { "03", "0301" }, menus.OrderBy(m => m));
            Assert.Equal(2, login.GetSysuserMenuLimitsPage("cashier").Rows.Count);
            Assert.Single(login.GetSysuserPageFunLimits_Page("cashier", "Cashier.aspx"));
            Assert.Empty(login.GetSysuserPageFunLimits_Page("cashier", "sysuser.aspx"));
        }

        [Fact]
        public void Unknown_user_gives_no_session()
        {
            Assert.Null(new Blllogin("mysql").GetUserByUserID("no'body"));
        }

        [Fact]
        public void A_user_whose_id_holds_a_quote_logs_in()
        {
            string id = "o'" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.Equal("1", new Bsysuser().SysUserAdd(new Msysuser { UserID = id, UserName = "Quoted" }));
            Assert.Equal("Quoted", new Blllogin("MYSQL").GetUserByUserID(id).User.UserName);
        }
    }

    public class FieldLayoutTests
    {
        [Fact]
        public void A_column_that_a_user_hides_is_gone_from_its_layout_only()
        {
            bllSysuserFiledLimits limits = new bllSysuserFiledLimits();
            string key = "sp_numunitField", user = "u" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.Contains("numunit_name", limits.GetSysUserFiledListJson(key));

            modSysuserFiledLimits setting = limits.GetSetShowFiledToSysUserFiledListJson(key, user);
            Assert.Contains("numunit_name", setting.ShowFieldList);
            setting.ShowFieldList = string.Join(",", setting.ShowFieldList.Split(',').Where(f => f != "numunit_name"));
            Assert.Equal("1", limits.SaveSetShowFieldToSysUserField(setting));

            Assert.DoesNotContain("numunit_name", limits.GetSysUserFiledListJson(key, user));
            Assert.Contains("numunit_id", limits.GetSysUserFiledListJson(key, user));
            Assert.Contains("numunit_name", limits.GetSysUserFiledListJson(key, "admin"));
            Assert.DoesNotContain("numunit_name", limits.GetSetShowFiledToSysUserFiledListJson(key, user).ShowFieldList);
        }
    }
}
