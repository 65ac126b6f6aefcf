/*
 * Permission field configuration access: function page lists and their children by PageFunID, a
 * list add of modFiledConfig entries, and a user's field limits filtered by a modFiledConfig.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SYS.Interface;
using SYS.Cmn;
using System.Data;
using SYS.Interface.SysBase;

namespace SYS.Interface.SysBase
{
    /// <summary>
    /// Data access used by SYS.Bll.SysBase.BLLPermissions.
    /// </summary>
    public interface IPermissions
    {
        DataTable GetList();
        DataTable GetChildList(string PageFunID);
        int Add(List<SYS.Model.SysBase.modFiledConfig> modelList);
        DataTable GetsysuserFiledLimitsList(SYS.Model.SysBase.modFiledConfig model);
    }
}
