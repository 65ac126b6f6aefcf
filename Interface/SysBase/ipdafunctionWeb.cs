/*
 * Declares user and function-menu operations built around Msysuser. The reads return DataTables:
 * all menus, the menus limited to one user ID, and the user table. Add and edit take an Msysuser
 * together with the function-menu list passed as a single string, delete takes only the Msysuser,
 * and each of these writes returns a string.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Cmn;
using SYS.Interface.SysBase;
using SYS.Model.SysBase;

namespace SYS.Interface.SysBase
{
    /// <summary>
    /// Data access used by SYS.Bll.SysBase.bllpdafunctionWeb.
    /// </summary>
    public interface ipdafunctionWeb
    {
        DataTable GetDataList(Msysuser spMsysuser);
        DataTable GetAllFunctionMenu();
        DataTable GetLimitsFunctionMenu(string spUserID);
        DataTable GetUserTable();
        string DataAdd(Msysuser spMRulePost, string spMFuntionMenuList);
        string DataEdit(Msysuser spMRulePost, string spMFuntionMenuList);
        string DataDelete(Msysuser spMRulePost);
    }
}
