/*
 * Declares the shortcut-menu contract for a single user. Three reads take a user ID and return
 * DataTables: the function menu the user can reach, the shortcuts the user has set, and shortcut
 * usage. The save takes the whole modShortcutMenu list and returns a string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Model;
using SYS.Model.SysSettingMsg;
using SYS.Interface.SysSettingMsg;

namespace SYS.Interface.SysSettingMsg
{
    /// <summary>
    /// Data access used by SYS.Bll.SysSettingMsg.bllShortcutMenu.
    /// </summary>
    public interface iShortcutMenu
    {
        DataTable GetUserFunctionMenu(string spUserID);
        DataTable GetUserSetShortcumMenu(string spUserID);
        DataTable GetUserShortcumMenuUse(string spUserID);
        string SaveUserShortcutMenu(IList<modShortcutMenu> spShortcutMenuList);
    }
}
