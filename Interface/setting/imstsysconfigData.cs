/*
 * Declares system configuration access: a batch Update over a modtsysconfig list that returns an
 * int, a list read by modtsysconfigData, and GetValue for a single SconId.
 */
using System;
using SYS.Interface.setting;
using SYS.Model;
using SYS.Cmn;
using System.Data;
using SYS.Model.setting;
using System.Collections.Generic;

namespace SYS.Interface.setting
{
    /// <summary>
    /// Data access used by SYS.Bll.setting.bllstsysconfigData.
    /// </summary>
    public interface imstsysconfigData
    {
        int Update(List<SYS.Model.setting.modtsysconfig> modelList);
        DataTable GetList(modtsysconfigData model);
        string GetValue(string SconId);
    }
}
