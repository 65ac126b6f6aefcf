/*
 * System user data access: user lists and lookups by Msysuser, id and job number checks with
 * matching next-id helpers, add, modify, delete and a personal save, and reads and saves of user
 * function limits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Model;
using SYS.Model.SysBase;
using SYS.Model.SysPubvar;
using SYS.Interface.SysBase;
using SYS.Cmn;

namespace SYS.Interface.SysBase
{
    /// <summary>
    /// Data access used by SYS.Bll.SysBase.Bsysuser.
    /// </summary>
    public interface Isysuser
    {
        DataTable GetSysUserToFunction(String spUserID);
        DataTable GetSysUserDataList(Msysuser spMsysuser);
        DataTable GetSysUser(Msysuser spMsysuser);
        Boolean Exists(string UserID);
        String GetMaxUserID();
        Boolean IsExistsJobNum(String spJobNum);
        String GetMaxUserJobNum();
        String SysUserAdd(Msysuser spMsysuser);
        String SysUserModify(Msysuser spMsysuser);
        String SysUserDelete(String spUserID);
        DataTable GetSysUserFunctionLimits(String spUserID);
        String PersonSave(Msysuser spMsysuser);
        DataTable GetSysUserPostFunction(String spUserID);
        /// <summary>
        /// Takes the target spUserID, spLogUserID and the full IList of MFuntionMenu entries in one
        /// call.
        /// </summary>
        String SetSysUserFunctionLimitsSave(String spUserID, String spLogUserID, IList<MFuntionMenu> spMFuntionMenuList);
        DataTable GetList1(string strWhere);
    }
}
