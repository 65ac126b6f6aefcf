/*
 * Login-time lookups: a SessionInfo built from a user id, and the user's menu and page function
 * limits, returned as typed lists or as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Interface;
using SYS.Cmn;
using SYS.Model.SysPubvar;
using SYS.Model;

namespace SYS.Interface
{
    /// <summary>
    /// Data access used by SYS.Bll.Blllogin.
    /// </summary>
    public interface Ilogin
    {
        SessionInfo GetUserByUserID(string userid);
        IList<MFuntionMenu> GetSysuserMenuLimits_Page(string UserId, string RuleId);
        /// <summary>
        /// Scoped to one page by spPageName, unlike the menu lookups.
        /// </summary>
        IList<MPageFunLimits> GetSysuserPageFunLimits_Page(string spUserId, string spPageName);
        DataTable GetSysuserMenuLimitsPage(string spUserId);
    }
}
