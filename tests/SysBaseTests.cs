/*
 * Runs the back-office business classes against a live database and checks users, role and
 * personal menu rights, login menus, departments, organisations, roles, field layouts, online
 * sessions, system parameters, employees, field configuration, handheld rights and shortcuts. Each
 * test makes fresh keys with U(), so its rows clash neither with rows the database already holds
 * nor with earlier runs. Many tests add a row, read it back, change it and then delete it, in that
 * order. Most business methods report their outcome as strings such as "1", "0", "-1" or "-2", or
 * as affected-row counts. Expected names such as "Head office" or "admin" come from rows the
 * database already holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYS.Bll;
using SYS.Bll.SysBase;
using SYS.Bll.SysSettingMsg;
using SYS.Model;
using SYS.Model.SysBase;
using SYS.Model.SysPubvar;
using SYS.Model.SysSettingMsg;
using Xunit;

namespace Tests
{
    public class SysBaseTests
    {
        /// <summary>
        /// Builds "T" plus the first 8 hex digits of a new Guid, for example "T3f9a01c2", giving a
        /// 9-character key that is unique for practical purposes.
        /// </summary>
        private static string U() => "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Reads one column of every row as text and sorts it, so assertions do not depend on the
        /// order the query returns rows in.
        /// </summary>
        private static List<string> Col(DataTable dt, string c) => dt.AsEnumerable().Select(r => r[c].ToString()).OrderBy(v => v).ToList();
        /// <summary>
        /// Wraps menu ids in MFuntionMenu objects, the shape the rights-saving methods take.
        /// </summary>
        private static List<MFuntionMenu> Menus(params string[] ids) => ids.Select(i => new MFuntionMenu { MenuID = i }).ToList();

        /// <summary>
        /// SysUserAdd is expected to return "1" on success, "-1" when the UserID already exists and
        /// "-2" when the job number is taken. The checks run in this order because each later one
        /// relies on the user added first.
        /// </summary>
        [Fact]
        public void Users_are_kept_and_a_duplicate_id_or_job_number_is_reported()
        {
            Bsysuser b = new Bsysuser();
            string id = U(), job = U();
            Assert.Equal("1", b.SysUserAdd(new Msysuser { UserID = id, UserName = "New", UserJobNum = job, TissueID = "01", RuleID = "R02" }));
            Assert.Equal("-1", b.SysUserAdd(new Msysuser { UserID = id, UserJobNum = U() }));
            Assert.Equal("-2", b.SysUserAdd(new Msysuser { UserID = U(), UserJobNum = job }));
            Assert.True(b.Exists(id) && b.IsExistsJobNum(job));
            // The maxima are compared as strings, so the new "T…" job number must not sort above
            // the largest job number, and some user id must sort above "admin".
            Assert.True(string.Compare(b.GetMaxUserJobNum(), job) >= 0 && string.Compare(b.GetMaxUserID(), "admin") > 0);
            // "0001" is expected to already belong to another user, so the modify is refused with
            // the duplicate-job-number code.
            Assert.Equal("-2", b.SysUserModify(new Msysuser { UserID = id, UserJobNum = "0001" }));
            Assert.Equal("1", b.SysUserModify(new Msysuser { UserID = id, DepartmentID = "D01" }));
            Assert.Equal("1", b.PersonSave(new Msysuser { UserID = id, UserName = "Renamed", UserPwd = "pw" }));
            DataRow row = b.GetSysUserDataList(new Msysuser { UserID = id }).Rows[0];
            // The row carries "Head office" although only DepartmentID was sent on the modify, so
            // that modify is expected to keep the TissueID "01" from the add. The department and
            // organisation names come from joined tables.
            Assert.Equal(new[] { "Renamed", "Management", "Head office" }, new[] { row["UserName"], row["DepartmentName"], row["TissueName"] });
            Assert.Equal("pw", b.GetSysUser(new Msysuser { UserID = id }).Rows[0]["UserPwd"]);
            Assert.Single(b.GetList1("UserJobNum='" + job + "'").Rows);
            Assert.Equal("1", b.SysUserDelete(id));
            Assert.Empty(b.GetSysUserDataList(new Msysuser { UserID = id }).Rows);
        }

        /// <summary>
        /// The role R02 gives the menus 03 and 0301, but after personal rights 02, 0201 and 0301
        /// are saved, login returns exactly the saved set. The personal rights therefore decide the
        /// pages, not the role's menus.
        /// </summary>
        [Fact]
        public void Saved_user_rights_are_what_login_gives()
        {
            Bsysuser b = new Bsysuser();
            string id = U();
            b.SysUserAdd(new Msysuser { UserID = id, UserName = "Clerk", TissueID = "0101", RuleID = "R02" });
            Assert.Equal(new[] { "03", "0301" }, Col(b.GetSysUserPostFunction(id), "MenuID"));
            Assert.Equal("1", b.SetSysUserFunctionLimitsSave(id, "admin", Menus("02", "0201", "0301")));
            Assert.Equal(new[] { "02", "0201", "0301" }, Col(b.GetSysUserFunctionLimits(id), "MenuID"));
            Assert.Equal(new[] { "02", "0201", "0301" }, new Blllogin("MYSQL").GetSysuserMenuLimits_Page(id, "R02").Select(m => m.MenuID).OrderBy(m => m));
            // The user-to-function table lists menus with an IsCheck flag, and exactly the three
            // saved menus are expected to be ticked.
            Assert.Equal(3, b.GetSysUserToFunction(id).Select("IsCheck='1'").Length);
        }

        /// <summary>
        /// Each layout method is asked for the "admin" user, and only the presence of the text
        /// "FieldName" is checked, not the full content.
        /// </summary>
        [Fact]
        public void Every_layout_returns_its_columns()
        {
            string[] layouts = { new Bsysuser().GetSysUserShowField("admin"), new Bdepartment().GetDepartmentField("admin"),
                new BTissueAgency().GetTissueAgencyJsonFiled("admin"), new BRulePost().GetRulePostField("admin"),
                new BLLPermissions().GetFiled("admin"), new bllEmployeesUser().GetEmployeesUserShowField("admin") };
            Assert.All(layouts, l => Assert.Contains("FieldName", l));
        }

        [Fact]
        public void Departments_are_added_modified_listed_and_deleted()
        {
            Bdepartment b = new Bdepartment();
            string id = U();
            Assert.Equal("1", b.DepartmentAdd(new Mdepartment { DepartmentID = id, DepartmentName = "Sales", TissueID = "01" }));
            Assert.Equal("1", b.DepartmentModify(new Mdepartment { DepartmentID = id, DepartmentName = "Sales 2" }));
            Assert.Equal("Sales 2", b.GetDepartmentDataList().Select("DepartmentID='" + id + "'")[0]["DepartmentName"]);
            Assert.Equal("1", b.DepartmentDelete(id));
            Assert.Empty(b.GetDepartmentDataList().Select("DepartmentID='" + id + "'"));
        }

        /// <summary>
        /// The root organisation "01" already has dependants, so deleting it is refused with "0". A
        /// new organisation flips from "0" to "1" as a department is added under it and then
        /// removed, and only then is it deleted.
        /// </summary>
        [Fact]
        public void An_organisation_in_use_cannot_be_deleted()
        {
            BTissueAgency b = new BTissueAgency();
            string id = U(), dept = U();
            Assert.Equal("1", b.TissueAgencyAdd(new MTissueAgency { TissueID = id, TissueName = "Branch", TissueParentID = "01", TissueType = "1" }));
            Assert.Equal("1", b.TissueAgencyModify(new MTissueAgency { TissueID = id, TissueName = "Branch " + id }));
            // The query passes only the id, yet it finds the organisation named "Branch " + id, so
            // the name filter is expected to match part of the name. The parent name is joined in
            // from organisation "01".
            Assert.Equal("Head office", b.GetTissueAgencyQueryDataList(new MTissueAgency { TissueName = id }).Rows[0]["TissueParentName"]);
            Assert.Equal("0", b.TissueAgencyIsDeleteAllow("01"));
            new Bdepartment().DepartmentAdd(new Mdepartment { DepartmentID = dept, TissueID = id });
            Assert.Equal("0", b.TissueAgencyIsDeleteAllow(id));
            new Bdepartment().DepartmentDelete(dept);
            Assert.Equal("1", b.TissueAgencyIsDeleteAllow(id));
            Assert.Equal("1", b.TissueAgencyDelete(id));
            Assert.Empty(b.GetTissueAgencyDataList().Select("TissueID='" + id + "'"));
        }

        /// <summary>
        /// An employee tied to the organisation blocks its deletion just as a department does.
        /// </summary>
        [Fact]
        public void An_organisation_with_an_employee_cannot_be_deleted()
        {
            BTissueAgency b = new BTissueAgency();
            string id = U();
            b.TissueAgencyAdd(new MTissueAgency { TissueID = id, TissueName = "Depot", TissueParentID = "01" });
            new bllEmployeesUser().EmployeesUserAdd(new modEmployeesUser { EmployeeID = U(), TissueID = id });
            Assert.Equal("0", b.TissueAgencyIsDeleteAllow(id));
        }

        /// <summary>
        /// The modify sends menus 03 and 0301 and afterwards only those remain, so a role's menu
        /// rights are expected to be replaced, not merged.
        /// </summary>
        [Fact]
        public void Roles_keep_their_menu_rights()
        {
            BRulePost b = new BRulePost();
            string id = U();
            Assert.Contains("0301", Col(b.GetAllFunctionMenu(), "MenuID"));
            Assert.Equal("1", b.RulePostAdd(new MRulePost { RuleID = id, RuleName = "Keeper", RuleType = "1" }, Menus("02", "0201")));
            Assert.Equal("1", b.RulePostModify(new MRulePost { RuleID = id, RuleName = "Keeper " + id }, Menus("03", "0301")));
            Assert.Equal(new[] { "03", "0301" }, Col(b.GetRulePostToFunction(id), "MenuID"));
            // The id goes in the third argument together with "1" for the list query, and in the
            // first argument after the delete, and both forms are expected to select this role.
            Assert.Single(b.GetRulePostDataList("", "1", id).Rows);
            Assert.Equal("1", b.RulePostDelete(id));
            Assert.Empty(b.GetRulePostDataList(id, "", "").Rows);
        }

        /// <summary>
        /// The menu tree has the top-level menus 01, 02 and 03, and 01 has the children 0101 and
        /// 0102. Add stores both field entries in one call and reports 1.
        /// </summary>
        [Fact]
        public void Permission_tree_and_user_field_configuration()
        {
            BLLPermissions b = new BLLPermissions();
            string user = U(), key = "sp_departmentShowField";
            Assert.Equal(new[] { "01", "02", "03" }, Col(b.GetList(), "MenuID"));
            Assert.Equal(new[] { "0101", "0102" }, Col(b.GetChildList("01"), "MenuID"));
            Assert.Equal(1, b.Add(new List<modFiledConfig> { new modFiledConfig { UserID = user, FunFieldName = key, FieldName = "DepartmentID" },
                new modFiledConfig { UserID = user, FunFieldName = key, FieldName = "Inputer" } }));
            DataTable dt = b.GetsysuserFiledLimitsList(new modFiledConfig { UserID = user, FunFieldName = key });
            Assert.Equal(2, dt.Select("IsShow='1'").Length);
            // The saved layout for this user names only DepartmentID and Inputer, so its field
            // list is expected to leave out department_name.
            Assert.DoesNotContain("department_name", b.GetFiled(user));
        }

        /// <summary>
        /// Two sessions are stored for one user: one online and one "old" with OnlineStatus "0".
        /// The user counts as online only while the first stays active.
        /// </summary>
        [Fact]
        public void Online_rows_logout_heartbeat_and_same_session_checks()
        {
            BLLOnlineUser b = new BLLOnlineUser();
            string user = U(), session = U();
            SessionInfo info = new SessionInfo { User = new Msysuser { UserID = user } };
            Assert.Equal(1, b.Add(new ModeOnlineUser { UserId = user, SessionId = session, IpAddress = "10.0.0.1", PcName = "PC1" }));
            Assert.Equal(1, b.Add(new List<ModeOnlineUser> { new ModeOnlineUser { UserId = user, SessionId = "old", OnlineStatus = "0" } }));
            Assert.True(b.IsUserOnline(user));
            Assert.True(b.IsLastUserOnlineBySessionId(user, "10.0.0.1", session) && b.IsLastUserOnlineByPcName(user, "10.0.0.1", "PC1"));
            Assert.Equal(1, b.UpdateOnlineLastTime(session, info));
            // With LastTime just refreshed, the 5-minute idle check is expected to report false.
            Assert.False(b.IsUserOnlineOperation(user, session, 5));
            // Setting the status off for the only active session leaves the user offline.
            Assert.Equal(1, b.UpdateOnlineStatus(session, info));
            Assert.False(b.IsUserOnline(user));
            DataTable dt = b.GetOnlineData(" and UserId='" + user + "'");
            // Both sessions are still stored after logout, so the count is 2. One is deleted by
            // OnlineId and the other by the user filter, and each delete affects one row.
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(1, b.Delete(dt.Select("SessionId='old'")[0]["OnlineId"].ToString()));
            Assert.Equal(1, b.DeleteByWhere(" and UserId='" + user + "'"));
        }

        /// <summary>
        /// LastTime is 30 minutes old, so a 20-minute limit reports the user as timed out and a
        /// 60-minute limit does not. A login from another address, PC and session with the
        /// 20-minute limit then returns true and leaves the user offline, so the old session is
        /// expected to be reset.
        /// </summary>
        [Fact]
        public void A_timed_out_user_is_found_and_reset()
        {
            BLLOnlineUser b = new BLLOnlineUser();
            string user = U(), session = U();
            b.Add(new ModeOnlineUser { UserId = user, SessionId = session, IpAddress = "10.0.0.1", PcName = "PC1", LastTime = DateTime.Now.AddMinutes(-30) });
            Assert.True(b.IsUserOnlineOperation(user, 20) && b.IsUserOnlineOperation(user, session, 20));
            Assert.False(b.IsUserOnlineOperation(user, 60));
            Assert.True(b.IsLastUserOnline(user, "10.0.0.2", "PC2", U(), 20));
            Assert.False(b.IsUserOnline(user));
            Assert.False(b.IsUserOnlineOperation(user, 20));
        }

        [Fact]
        public void System_parameters_are_kept_and_read()
        {
            BLLTsysconfig b = new BLLTsysconfig();
            // The upper bound of Next is exclusive, so no is at most int.MaxValue - 3, and no + 2
            // = int.MaxValue - 1 cannot overflow. The range starts at 100000 so the numbers are
            // expected to stay clear of existing parameters such as 1001.
            int no = new Random().Next(100000, int.MaxValue - 2);
            string type = U();
            Assert.Equal(1, b.Add(new ModeTsysconfig { sconNO = no, sconName = "A", sconValue = "1", dataTypeNo = type }));
            Assert.Equal(1, b.Add(new List<ModeTsysconfig> { new ModeTsysconfig { sconNO = no + 1, sconName = "B", sconValue = "2", dataTypeNo = type } }));
            Assert.True(b.ExistsBySconNO(no) && !b.ExistsBySconNO(no + 2));
            int id = Convert.ToInt32(b.GetConfigParameters(no.ToString()).Rows[0]["SconId"]);
            Assert.True(b.Exists(id));
            Assert.Equal(1, b.Update(new ModeTsysconfig { SconId = id, sconValue = "5" }));
            Assert.Equal(1, b.Update(new List<ModeTsysconfig> { new ModeTsysconfig { SconId = id, sconName = "A2" } }));
            // The option for A2 still carries value 5 although the list update only set sconName,
            // so that update is expected to keep sconValue. Options follow the order A2 then B,
            // with the value as the option value and the name as its text.
            Assert.Equal("<option value='5'>A2</option><option value='2'>B</option>", b.GetSysconfigDataSelect(type));
            // Parameter 1001 already exists in the database with the value 0.8.
            Assert.Equal("0.8", b.GetList("sconNO=1001").Rows[0]["sconValue"]);
            Assert.True(b.Delete(id));
            DataTable rest = b.GetSysconfigData(type);
            // After the first delete only parameter B is left for this type, and DeleteList
            // removes it by its SconId so that nothing of the type remains.
            Assert.True(b.DeleteList(rest.Rows[0]["SconId"].ToString()));
            Assert.Empty(b.GetSysconfigData(type).Rows);
        }

        /// <summary>
        /// Employees follow the same result codes as users: "-1" for a repeated EmployeeID and "-2"
        /// for a repeated job number.
        /// </summary>
        [Fact]
        public void Employees_are_kept_with_unique_ids_and_job_numbers()
        {
            bllEmployeesUser b = new bllEmployeesUser();
            string id = U(), job = U();
            Assert.Equal("1", b.EmployeesUserAdd(new modEmployeesUser { EmployeeID = id, EmployeeName = "Packer", EmployeeJobNum = job, TissueID = "01" }));
            Assert.Equal("-1", b.EmployeesUserAdd(new modEmployeesUser { EmployeeID = id }));
            Assert.Equal("-2", b.EmployeesUserAdd(new modEmployeesUser { EmployeeID = U(), EmployeeJobNum = job }));
            // The largest employee id and job number are joined and compared as one string with
            // "E0001", so the combined maximum must sort above it.
            Assert.True(b.Exists(id) && b.IsExistsEmployeeJobNum(job) && string.Compare(b.GetMaxEmployeeID() + b.GetMaxEmployeeJobNum(), "E0001") > 0);
            Assert.Equal("1", b.EmployeesUserModify(new modEmployeesUser { EmployeeID = id, EmployeeName = "Driver" }));
            Assert.Equal("Driver", b.GetEmployeesUserDataList(new modEmployeesUser { EmployeeJobNum = job }).Rows[0]["EmployeeName"]);
            Assert.Equal("1", b.EmployeesUserDelete(id));
            Assert.Empty(b.GetEmployeesUserDataList(new modEmployeesUser { EmployeeID = id }).Rows);
        }

        /// <summary>
        /// The layout JSON is stored under a fresh key for the language "en" and read back
        /// unchanged. SaveDataToMySql copies a query result into a new table and returns "1", or
        /// "0" when the query fails. The last call removes that table again through the same query
        /// method.
        /// </summary>
        [Fact]
        public void Field_configuration_and_query_results_are_stored_and_shown()
        {
            bllFiledConfig b = new bllFiledConfig();
            string key = U(), table = "tmp_" + U();
            Assert.Equal("1", b.FieldProcToTableFiledConfig(key, "0101", "[{\"FieldName\":\"UserID\"}]", "en", "users"));
            Assert.Equal("[{\"FieldName\":\"UserID\"}]", b.GetProcFieldDT(key, "en").Rows[0]["FieldValueJson"]);
            Assert.Equal("1", b.SaveDataToMySql("select UserID, UserName from tbl_sysuser where UserID='admin'", table, "sysuser.aspx", "en"));
            // The copied table holds the "admin" row, whose UserName in the database is
            // "Administrator".
            Assert.Equal("Administrator", b.GetQueryDataToMySqlShow("select UserName from " + table).Rows[0][0]);
            Assert.Equal("0", b.SaveDataToMySql("select nothing from nowhere", table, "sysuser.aspx", "en"));
            b.GetQueryDataToMySqlShow("drop table if exists " + table);
        }

        /// <summary>
        /// Only menu 0201 counts as a handheld menu, so granting "0201,0101" keeps just 0201. The
        /// list then reports a MenuCount of 1, read through Int64 because the database returns the
        /// count as a long.
        /// </summary>
        [Fact]
        public void Pda_rights_are_granted_changed_and_withdrawn()
        {
            bllpdafunctionWeb b = new bllpdafunctionWeb();
            Msysuser user = new Msysuser { UserID = U() };
            new Bsysuser().SysUserAdd(new Msysuser { UserID = user.UserID, UserName = "Picker" });
            Assert.Equal(new[] { "0201" }, Col(b.GetAllFunctionMenu(), "MenuID"));
            Assert.Contains(user.UserID, Col(b.GetUserTable(), "UserID"));
            Assert.Equal("1", b.DataAdd(user, "0201,0101"));
            Assert.Equal(new[] { "0201" }, Col(b.GetLimitsFunctionMenu(user.UserID), "MenuID"));
            Assert.Equal(1L, Convert.ToInt64(b.GetDataList(new Msysuser { UserID = user.UserID }).Rows[0]["MenuCount"]));
            Assert.Equal("1", b.DataEdit(user, "0201"));
            Assert.Equal("1", b.DataDelete(user));
            Assert.Empty(b.GetDataList(user).Rows);
        }

        /// <summary>
        /// An edit naming only a non-handheld menu returns "0" and leaves the earlier 0201 right in
        /// place.
        /// </summary>
        [Fact]
        public void A_pda_edit_without_a_pda_menu_changes_nothing()
        {
            bllpdafunctionWeb b = new bllpdafunctionWeb();
            Msysuser user = new Msysuser { UserID = U() };
            new Bsysuser().SysUserAdd(new Msysuser { UserID = user.UserID });
            b.DataAdd(user, "0201");
            Assert.Equal("0", b.DataEdit(user, "0101"));
            Assert.Equal(new[] { "0201" }, Col(b.GetLimitsFunctionMenu(user.UserID), "MenuID"));
        }

        /// <summary>
        /// The role R01 gives the pages 0101, 0102 and 0201. Both shortcuts are stored, but only
        /// 0102 is among the user's pages, so the in-use list is expected to drop 0301.
        /// </summary>
        [Fact]
        public void Shortcuts_come_from_the_users_pages_and_are_saved()
        {
            bllShortcutMenu b = new bllShortcutMenu();
            string user = U();
            new Bsysuser().SysUserAdd(new Msysuser { UserID = user, RuleID = "R01" });
            Assert.Equal(new[] { "0101", "0102", "0201" }, Col(b.GetUserFunctionMenu(user), "MenuID"));
            Assert.Equal("1", b.SaveUserShortcutMenu(new List<modShortcutMenu> { new modShortcutMenu { UserID = user, MenuID = "0102", ShortcutOrder = 1 },
                new modShortcutMenu { UserID = user, MenuID = "0301", ShortcutOrder = 2 } }));
            Assert.Equal(new[] { "0102", "0301" }, Col(b.GetUserSetShortcumMenu(user), "MenuID"));
            Assert.Equal(new[] { "0102" }, Col(b.GetUserShortcumMenuUse(user), "MenuID"));
        }
    }
}
