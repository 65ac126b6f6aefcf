using System.Collections.Generic;
using System.Linq;
using System.Text;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Model.SysPubvar;

namespace MySql.SysBase
{
    /// <summary>Small pieces shared by the system-administration data-access classes.</summary>
    internal static class SysBaseSql
    {
        public static string R(int n)
        {
            return n > 0 ? "1" : "0";
        }

        /// <summary>Appends " and column = @p" (or like '%value%') when the value is set.</summary>
        public static void And(StringBuilder sql, List<MySqlParameter> ps, string column, string value, bool like = false)
        {
            if (string.IsNullOrEmpty(value)) return;
            string p = "@p" + ps.Count;
            sql.Append(" and ").Append(column).Append(like ? " like " : "=").Append(p);
            ps.Add(MySQLHelper.P(p, like ? "%" + value + "%" : value));
        }

        public static string Ids(IList<MFuntionMenu> menus)
        {
            return menus == null ? "" : string.Join(",", menus.Select(m => m.MenuID));
        }

        /// <summary>Replaces the menus that a link table holds for one key by the menus of a comma list.</summary>
        public static int ReplaceMenus(MySqlSession s, string table, string keyColumn, string key, string menuIds, string menuFilter = "")
        {
            s.Execute("delete from " + table + " where " + keyColumn + "=@Key", MySQLHelper.P("@Key", key));
            return s.Execute("insert into " + table + " (" + keyColumn + ", MenuID) select @Key, MenuID from tab_FuntionMenu "
                + "where find_in_set(MenuID, @Ids)" + menuFilter, MySQLHelper.P("@Key", key), MySQLHelper.P("@Ids", (menuIds ?? "").Replace(" ", "")));
        }
    }
}
