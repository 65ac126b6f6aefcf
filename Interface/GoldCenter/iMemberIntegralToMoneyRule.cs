/*
 * Declares data access for the rule that converts member points to money, with update and list
 * operations, both taking the rule model.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Data.SqlClient;
using SYS.Interface.GoldCenter;
using SYS.Cmn;
using SYS.Model.GoldCenter;

namespace SYS.Interface.GoldCenter
{
    /// <summary>
    /// Data access used by SYS.Bll.GoldCenter.bllMemberIntegralToMoneyRule.
    /// </summary>
    public interface iMemberIntegralToMoneyRule
    {
        int Update(modMemberIntegralToMoneyRule model);
        DataTable GetList(modMemberIntegralToMoneyRule model);
    }
}
