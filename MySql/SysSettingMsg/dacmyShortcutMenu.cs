/*
 * Reads and saves a user's shortcut menu. The pages the user may open come from the login
 * permissions. Shortcuts are stored per user in tbl_ShortcutMenu and joined to tab_FuntionMenu for
 * names and addresses. GetUserShortcumMenuUse trims the stored shortcuts to the pages the user
 * still holds.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYS.Cmn.MySqlControl;
using SYS.Interface.SysSettingMsg;
using SYS.Model.SysSettingMsg;

namespace MySql.SysSettingMsg
{
    public class dacmyShortcutMenu : iShortcutMenu
    {
        /// <summary>The pages (menus with an address) that the user holds, as login gives them.</summary>
        public DataTable GetUserFunctionMenu(string spUserID)
        {
            DataTable dt = new dacmylogin().GetSysuserMenuLimitsPage(spUserID);
            // Select returns an array snapshot first, so rows can be removed from the table inside
            // this loop.
            foreach (DataRow row in dt.Select("MenuUrl is null or MenuUrl = ''")) dt.Rows.Remove(row);
            return dt;
        }

        public DataTable GetUserSetShortcumMenu(string spUserID)
        {
            return MySQLHelper.Query("select s.UserID, s.MenuID, s.ShortcutOrder, m.MenuName, m.MenuUrl from tbl_ShortcutMenu s "
                + "join tab_FuntionMenu m on m.MenuID=s.MenuID where s.UserID=@UserID order by s.ShortcutOrder, s.MenuID", MySQLHelper.P("@UserID", spUserID));
        }

        /// <summary>The user's shortcuts to pages that it still holds.</summary>
        public DataTable GetUserShortcumMenuUse(string spUserID)
        {
            // Collects the MenuID of each held page, compared as text.
            HashSet<string> held = new HashSet<string>(GetUserFunctionMenu(spUserID).AsEnumerable().Select(r => r["MenuID"].ToString()));
            DataTable dt = GetUserSetShortcumMenu(spUserID);
            // Walks a snapshot from Select, so removing a shortcut whose menu is no longer held is
            // allowed inside the loop.
            foreach (DataRow row in dt.Select()) if (!held.Contains(row["MenuID"].ToString())) dt.Rows.Remove(row);
            return dt;
        }

        /// <summary>Replaces the shortcuts of the list's user by the list; "0" for an empty list.</summary>
        public string SaveUserShortcutMenu(IList<modShortcutMenu> spShortcutMenuList)
        {
            if (spShortcutMenuList == null || spShortcutMenuList.Count == 0) return "0";
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // The user is taken from the first item only. All of that user's old shortcuts are
                // deleted and the list is inserted in the same transaction, so the list replaces
                // them as a whole.
                s.Execute("delete from tbl_ShortcutMenu where UserID=@UserID", MySQLHelper.P("@UserID", spShortcutMenuList[0].UserID));
                foreach (modShortcutMenu m in spShortcutMenuList) s.Insert("tbl_ShortcutMenu", m);
                s.Commit();
                return "1";
            }
        }
    }
}
