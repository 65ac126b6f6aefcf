/*
 * Manages system users and their menu rights. A user's menus can come from direct rights in
 * tbl_SysUserFunction or from the role named by RuleID through tbl_RuleFunction. Adding and
 * changing a user check that the user id and job number are free first. Rights are replaced as a
 * whole list inside a transaction.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.SysBase;
using SYS.Model.SysBase;
using SYS.Model.SysPubvar;
using static MySql.SysBase.SysBaseSql;

namespace MySql.SysBase
{
    public class Csysuser : Isysuser
    {
        /// <summary>
        /// The list joins organisation, department and role names, and it does not select UserPwd.
        /// </summary>
        private const string ListSql = "select u.UserID, u.UserName, u.UserJobNum, u.TissueID, t.TissueName, u.DepartmentID, d.DepartmentName, "
            + "u.RuleID, r.RuleName, u.UserState, u.Inputer, u.InputTime from tbl_sysuser u left join tbl_TissueAgency t on t.TissueID=u.TissueID "
            + "left join tbl_department d on d.DepartmentID=u.DepartmentID left join tbl_RulePost r on r.RuleID=u.RuleID where u.IsDeleted='0'";
        /// <summary>
        /// This shared ordering returns menus grouped by parent, for tree building.
        /// </summary>
        private const string MenuOrder = " order by m.menuparentid, m.MenuOrder";

        /// <summary>All menus, IsCheck '1' where the user holds the right.</summary>
        public DataTable GetSysUserToFunction(string spUserID)
        {
            // The left join lists every menu; IsCheck is '1' only where the user has a direct
            // right.
            return MySQLHelper.Query("select m.*, if(f.MenuID is null, '0', '1') as IsCheck from tab_FuntionMenu m "
                + "left join tbl_SysUserFunction f on f.MenuID=m.MenuID and f.UserID=@UserID" + MenuOrder, MySQLHelper.P("@UserID", spUserID));
        }

        public DataTable GetSysUserDataList(Msysuser spMsysuser)
        {
            // A null query applies no filters.
            Msysuser m = spMsysuser ?? new Msysuser();
            StringBuilder sql = new StringBuilder(ListSql);
            List<MySqlParameter> ps = new List<MySqlParameter>();
            // The id and name filters pass true to And; the others do not.
            And(sql, ps, "u.UserID", m.UserID, true);
            And(sql, ps, "u.UserName", m.UserName, true);
            And(sql, ps, "u.UserJobNum", m.UserJobNum);
            And(sql, ps, "u.TissueID", m.TissueID);
            And(sql, ps, "u.DepartmentID", m.DepartmentID);
            And(sql, ps, "u.RuleID", m.RuleID);
            return MySQLHelper.Query(sql.Append(" order by u.UserID").ToString(), ps.ToArray());
        }

        public DataTable GetSysUser(Msysuser spMsysuser)
        {
            // The query must not be null, because its UserID is read directly.
            return MySQLHelper.Query("select * from tbl_sysuser where UserID=@UserID and IsDeleted='0'", MySQLHelper.P("@UserID", spMsysuser.UserID));
        }

        public bool Exists(string UserID)
        {
            // Deleted users are counted too, so the id of a deleted user cannot be given to a new
            // one.
            return MySQLHelper.Exists("select count(*) from tbl_sysuser where UserID=@UserID", MySQLHelper.P("@UserID", UserID));
        }

        public string GetMaxUserID()
        {
            // max compares strings, so "9" ranks above "10".
            return (string)MySQLHelper.Scalar("select max(UserID) from tbl_sysuser");
        }

        public bool IsExistsJobNum(string spJobNum)
        {
            // Unlike Exists, deleted users do not hold their job number.
            return MySQLHelper.Exists("select count(*) from tbl_sysuser where UserJobNum=@JobNum and IsDeleted='0'", MySQLHelper.P("@JobNum", spJobNum));
        }

        public string GetMaxUserJobNum()
        {
            return (string)MySQLHelper.Scalar("select max(UserJobNum) from tbl_sysuser where IsDeleted='0'");
        }

        /// <summary>"1" added, "-1" the user id exists, "-2" the job number is taken.</summary>
        public string SysUserAdd(Msysuser spMsysuser)
        {
            // The id check runs first, so a clash of both id and job number returns "-1".
            if (Exists(spMsysuser.UserID)) return "-1";
            // An empty or null job number skips the uniqueness check.
            if (!string.IsNullOrEmpty(spMsysuser.UserJobNum) && IsExistsJobNum(spMsysuser.UserJobNum)) return "-2";
            return R(MySQLHelper.Insert("tbl_sysuser", spMsysuser));
        }

        /// <summary>"1" saved, "-2" the job number belongs to another user.</summary>
        public string SysUserModify(Msysuser spMsysuser)
        {
            // The user's own row is left out, so keeping the same job number is allowed. A null
            // job number matches nothing and passes.
            if (MySQLHelper.Exists("select count(*) from tbl_sysuser where UserJobNum=@JobNum and UserID<>@UserID and IsDeleted='0'",
                MySQLHelper.P("@JobNum", spMsysuser.UserJobNum), MySQLHelper.P("@UserID", spMsysuser.UserID))) return "-2";
            // The update is keyed by UserID.
            return R(MySQLHelper.Update("tbl_sysuser", spMsysuser, "UserID"));
        }

        public string SysUserDelete(string spUserID)
        {
            return R(MySQLHelper.Execute("update tbl_sysuser set IsDeleted='1' where UserID=@UserID", MySQLHelper.P("@UserID", spUserID)));
        }

        /// <summary>The menus the user holds.</summary>
        public DataTable GetSysUserFunctionLimits(string spUserID)
        {
            // Only direct rights are listed, not the role's menus.
            return MySQLHelper.Query("select m.* from tab_FuntionMenu m join tbl_SysUserFunction f on f.MenuID=m.MenuID where f.UserID=@UserID"
                + MenuOrder, MySQLHelper.P("@UserID", spUserID));
        }

        /// <summary>The user's own name and password.</summary>
        public string PersonSave(Msysuser spMsysuser)
        {
            // coalesce keeps a field when its value is null. An empty string, by contrast, is
            // written as it is.
            return R(MySQLHelper.Execute("update tbl_sysuser set UserName=coalesce(@UserName, UserName), UserPwd=coalesce(@UserPwd, UserPwd) "
                + "where UserID=@UserID", MySQLHelper.P("@UserName", spMsysuser.UserName), MySQLHelper.P("@UserPwd", spMsysuser.UserPwd),
                MySQLHelper.P("@UserID", spMsysuser.UserID)));
        }

        /// <summary>The menus of the user's role.</summary>
        public DataTable GetSysUserPostFunction(string spUserID)
        {
            // Gives the menus of the user's role; a user without a role gets none.
            return MySQLHelper.Query("select m.* from tab_FuntionMenu m join tbl_RuleFunction f on f.MenuID=m.MenuID "
                + "join tbl_sysuser u on u.RuleID=f.RuleID where u.UserID=@UserID" + MenuOrder, MySQLHelper.P("@UserID", spUserID));
        }

        /// <summary>Replaces the user's rights (tbl_SysUserFunction, read by login) by the listed menus.</summary>
        public string SetSysUserFunctionLimitsSave(string spUserID, string spLogUserID, IList<MFuntionMenu> spMFuntionMenuList)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // The user's direct rights are swapped for exactly the listed menus.
                ReplaceMenus(s, "tbl_SysUserFunction", "UserID", spUserID, Ids(spMFuntionMenuList));
                s.Commit();
                return "1";
            }
        }

        public DataTable GetList1(string strWhere)
        {
            // A condition that is not blank is added after "and" exactly as given.
            return MySQLHelper.Query("select * from tbl_sysuser where IsDeleted='0'" + (string.IsNullOrWhiteSpace(strWhere) ? "" : " and " + strWhere));
        }
    }
}
