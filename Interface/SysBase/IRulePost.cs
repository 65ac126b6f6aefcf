/*
 * Role post data access: roles are added and modified together with an IList of MFuntionMenu
 * entries, deleted by spRuleID, and read as lists or as their linked functions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Model.SysPubvar;
using SYS.Model.SysBase;
using System.Collections;
using SYS.Interface.SysBase;

namespace SYS.Interface.SysBase
{
    /// <summary>
    /// Data access used by SYS.Bll.SysBase.BRulePost.
    /// </summary>
    public interface IRulePost
    {
        /// <summary>
        /// Takes no filter.
        /// </summary>
        DataTable GetAllFunctionMenu();
        DataTable GetRulePostDataList(string RuleID, string spRuleType, string spRuleName);
        string RulePostAdd(MRulePost spMRulePost, IList<MFuntionMenu> spMFuntionMenuList);
        string RulePostModify(MRulePost spMRulePost, IList<MFuntionMenu> spMFuntionMenuList);
        string RulePostDelete(string spRuleID);
        DataTable GetRulePostToFunction(string spRuleID);
    }
}
