/*
 * Manages roles in tbl_RulePost and the menus each role grants in tbl_RuleFunction. The role list
 * is built from optional filters added by And. Adding or changing a role writes the role row and
 * then replaces its menu links through ReplaceMenus, all in one session. Deleting removes the
 * links and marks the role deleted.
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
    public class CRulePost : IRulePost
    {
        public DataTable GetAllFunctionMenu()
        {
            // Returns every menu, grouped by parent and in menu order, so a tree can be built from
            // it.
            return MySQLHelper.Query("select * from tab_FuntionMenu order by menuparentid, MenuOrder");
        }

        public DataTable GetRulePostDataList(string RuleID, string spRuleType, string spRuleName)
        {
            // Deleted roles are never listed.
            StringBuilder sql = new StringBuilder("select * from tbl_RulePost where IsDeleted='0'");
            List<MySqlParameter> ps = new List<MySqlParameter>();
            // Each And call adds one condition with its parameter; the name filter passes true,
            // unlike the others.
            And(sql, ps, "RuleID", RuleID);
            And(sql, ps, "RuleType", spRuleType);
            And(sql, ps, "RuleName", spRuleName, true);
            return MySQLHelper.Query(sql.Append(" order by RuleID").ToString(), ps.ToArray());
        }

        public string RulePostAdd(MRulePost spMRulePost, IList<MFuntionMenu> spMFuntionMenuList)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // The role row is inserted first, then its menu links keyed by the same RuleID.
                s.Insert("tbl_RulePost", spMRulePost);
                ReplaceMenus(s, "tbl_RuleFunction", "RuleID", spMRulePost.RuleID, Ids(spMFuntionMenuList));
                s.Commit();
                return "1";
            }
        }

        public string RulePostModify(MRulePost spMRulePost, IList<MFuntionMenu> spMFuntionMenuList)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // If no role has this RuleID, it returns "0" before the menus are touched and
                // without committing.
                if (s.Update("tbl_RulePost", spMRulePost, "RuleID") == 0) return "0";
                ReplaceMenus(s, "tbl_RuleFunction", "RuleID", spMRulePost.RuleID, Ids(spMFuntionMenuList));
                s.Commit();
                return "1";
            }
        }

        public string RulePostDelete(string spRuleID)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // The links are removed in the same transaction as the soft delete, so a deleted
                // role keeps no menus.
                s.Execute("delete from tbl_RuleFunction where RuleID=@Id", MySQLHelper.P("@Id", spRuleID));
                int n = s.Execute("update tbl_RulePost set IsDeleted='1' where RuleID=@Id", MySQLHelper.P("@Id", spRuleID));
                s.Commit();
                // The result depends only on whether the role row was updated.
                return R(n);
            }
        }

        public DataTable GetRulePostToFunction(string spRuleID)
        {
            // Returns the menus linked to the role, in tree order.
            return MySQLHelper.Query("select m.* from tab_FuntionMenu m join tbl_RuleFunction f on f.MenuID=m.MenuID where f.RuleID=@Id "
                + "order by m.menuparentid, m.MenuOrder", MySQLHelper.P("@Id", spRuleID));
        }
    }
}
