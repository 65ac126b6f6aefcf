/*
 * Manages which handheld menus each user may use. Listing joins users to tbl_PdaUserFunction and
 * counts their menus. Editing runs SysBaseSql.ReplaceMenus inside a transaction with the PdaOnly
 * filter, so only menus flagged IsPda '1' get stored, and adding is the same operation. Deleting
 * removes all of a user's PDA rights at once.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.SysBase;
using SYS.Model.SysBase;
using static MySql.SysBase.SysBaseSql;

namespace MySql.SysBase
{
    /// <summary>Handheld (PDA) menu rights, kept in tbl_PdaUserFunction; menu lists are comma lists of MenuID.</summary>
    public class dacpdafunctionWeb : ipdafunctionWeb
    {
        /// <summary>
        /// Appended after an existing where clause, hence the leading " and "; both ReplaceMenus
        /// and GetAllFunctionMenu use it.
        /// </summary>
        private const string PdaOnly = " and IsPda='1'";

        /// <summary>The users that hold PDA rights, with the number of their PDA menus.</summary>
        public DataTable GetDataList(Msysuser spMsysuser)
        {
            Msysuser m = spMsysuser ?? new Msysuser();
            // The inner join keeps only users with at least one PDA menu, so count(*) is that
            // user's menu count and users without rights are left out.
            StringBuilder sql = new StringBuilder("select u.UserID, u.UserName, u.UserJobNum, u.TissueID, count(*) as MenuCount from tbl_sysuser u "
                + "join tbl_PdaUserFunction f on f.UserID=u.UserID where u.IsDeleted='0'");
            List<MySqlParameter> ps = new List<MySqlParameter>();
            And(sql, ps, "u.UserID", m.UserID, true);
            And(sql, ps, "u.UserName", m.UserName, true);
            And(sql, ps, "u.TissueID", m.TissueID);
            return MySQLHelper.Query(sql.Append(" group by u.UserID, u.UserName, u.UserJobNum, u.TissueID order by u.UserID").ToString(), ps.ToArray());
        }

        public DataTable GetAllFunctionMenu()
        {
            return MySQLHelper.Query("select * from tab_FuntionMenu where 1=1" + PdaOnly + " order by menuparentid, MenuOrder");
        }

        public DataTable GetLimitsFunctionMenu(string spUserID)
        {
            // No IsPda filter here; the stored rows passed through it when ReplaceMenus wrote
            // them.
            return MySQLHelper.Query("select m.* from tab_FuntionMenu m join tbl_PdaUserFunction f on f.MenuID=m.MenuID where f.UserID=@UserID "
                + "order by m.menuparentid, m.MenuOrder", MySQLHelper.P("@UserID", spUserID));
        }

        public DataTable GetUserTable()
        {
            return MySQLHelper.Query("select UserID, UserName, UserJobNum, TissueID from tbl_sysuser where IsDeleted='0' order by UserID");
        }

        public string DataAdd(Msysuser spMRulePost, string spMFuntionMenuList)
        {
            // Adding equals editing, because ReplaceMenus first deletes whatever the user already
            // holds.
            return DataEdit(spMRulePost, spMFuntionMenuList);
        }

        /// <summary>"1" when the user's PDA rights are replaced by the PDA menus of the list; "0" and nothing changed when it holds none.</summary>
        public string DataEdit(Msysuser spMRulePost, string spMFuntionMenuList)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // n counts inserted rows only. A list such as "12, 15" naming no PDA menu gives 0,
                // and Commit is then skipped.
                int n = ReplaceMenus(s, "tbl_PdaUserFunction", "UserID", spMRulePost.UserID, spMFuntionMenuList, PdaOnly);
                if (n > 0) s.Commit();
                return R(n);
            }
        }

        public string DataDelete(Msysuser spMRulePost)
        {
            // "0" when the user held no PDA rights.
            return R(MySQLHelper.Execute("delete from tbl_PdaUserFunction where UserID=@UserID", MySQLHelper.P("@UserID", spMRulePost.UserID)));
        }
    }
}
