/*
 * Declares the contract for per-user field settings. Two overloads of GetSysUserFiledListJson
 * return a string, one with and one without a user ID. GetSetShowFiledToSysUserFiledListJson
 * returns the same modSysuserFiledLimits type that SaveSetShowFieldToSysUserField takes and
 * answers with a string.
 */
using System.Data;
using System.Collections.Generic;
using System;
using System.Data.SqlClient;
using SYS.Interface;
using SYS.Cmn;
using SYS.Interface.SysBase;

namespace SYS.Interface.SysBase
{
    /// <summary>
    /// Data access used by SYS.Bll.SysBase.bllSysuserFiledLimits.
    /// </summary>
    public interface iSysuserFiledLimits
    {
        string GetSysUserFiledListJson(string spFunFieldName, string spUserID);
        string GetSysUserFiledListJson(string spFunFieldName);
        SYS.Model.SysBase.modSysuserFiledLimits GetSetShowFiledToSysUserFiledListJson(string spFunFieldName, string spUserID);
        string SaveSetShowFieldToSysUserField(SYS.Model.SysBase.modSysuserFiledLimits spSysuserFiled);
    }
}
