/*
 * Loads a user, and the menus and page functions that user may use, from tbl_sysuser,
 * tab_FuntionMenu and the rights tables. Both menu readers end in Menus, which binds a user and a
 * role to MenuSql. GetSysuserMenuLimitsPage looks the role up first.
 */
using System.Collections.Generic;
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface;
using SYS.Model;
using SYS.Model.SysBase;
using SYS.Model.SysPubvar;

namespace MySql
{
    public class dacmylogin : Ilogin
    {
        // A user's menus are its own function rights; a user that holds none has those of its role.
        private const string MenuSql = "select m.* from tab_FuntionMenu m where m.MenuID in "
            + "(select MenuID from tbl_SysUserFunction where UserID=@UserId) or (m.MenuID in "
            + "(select MenuID from tbl_RuleFunction where RuleID=@RuleId) and not exists "
            + "(select 1 from tbl_SysUserFunction where UserID=@UserId)) order by m.menuparentid, m.MenuOrder";

        /// <summary>The Bll doubles single quotes for SQL text; the value is bound as a parameter, so they are undone here.</summary>
        public SessionInfo GetUserByUserID(string userid)
        {
            Msysuser user = MySQLHelper.GetModel<Msysuser>(
                "select * from tbl_sysuser where UserID=@UserID and IsDeleted='0'", MySQLHelper.P("@UserID", userid?.Replace("''", "'")));
            // A missing or deleted user gives null rather than an empty SessionInfo.
            return user == null ? null : new SessionInfo { User = user };
        }

        public IList<MFuntionMenu> GetSysuserMenuLimits_Page(string UserId, string RuleId)
        {
            return MySQLHelper.ToList<MFuntionMenu>(Menus(UserId, RuleId));
        }

        public IList<MPageFunLimits> GetSysuserPageFunLimits_Page(string spUserId, string spPageName)
        {
            // Page rights are read for the user alone, with no fallback to the role as the menus
            // have.
            return MySQLHelper.ToList<MPageFunLimits>(MySQLHelper.Query(
                "select * from tbl_PageFunLimits where UserID=@UserID and PageName=@PageName order by FunName",
                MySQLHelper.P("@UserID", spUserId), MySQLHelper.P("@PageName", spPageName)));
        }

        public DataTable GetSysuserMenuLimitsPage(string spUserId)
        {
            // The result goes to @RuleId as it is. For an unknown user no role is found, that user
            // holds no rights of its own, and so no menu matches.
            object rule = MySQLHelper.Scalar("select RuleID from tbl_sysuser where UserID=@UserID", MySQLHelper.P("@UserID", spUserId));
            return Menus(spUserId, rule);
        }

        private static DataTable Menus(string userId, object ruleId)
        {
            return MySQLHelper.Query(MenuSql, MySQLHelper.P("@UserId", userId), MySQLHelper.P("@RuleId", ruleId));
        }
    }
}
