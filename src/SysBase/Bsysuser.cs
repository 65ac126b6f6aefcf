/*
 * Manages system users: listing and reading users, existence and job-number checks, the largest
 * user id and job number, add, modify, delete, personal save, and reading and saving function
 * permissions. Each call goes to one data-access object chosen in the constructor from
 * SysCmnVar.DataTag, with MYSQL in any case selecting the MySql class and anything else the MsSql
 * one. Only GetSysUserShowField reads elsewhere, taking the header list from
 * bllSysuserFiledLimits. No method validates or alters its arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;

using SYS.Model;
using SYS.Model.SysBase;
using SYS.Model.SysPubvar;

using SYS.Bll.SysPubvar;
using SYS.Interface.SysBase;
using SYS.Factory.SysBase;
using SYS.Cmn;


namespace SYS.Bll.SysBase
{
    public class Bsysuser
    {
        /// <summary>
        /// Assigned only in the constructor; every data method calls through it.
        /// </summary>
        private readonly Isysuser sysuser;

        public Bsysuser()
        {
            // A null DataTag throws NullReferenceException; the cast throws InvalidCastException
            // if the object lacks Isysuser.
            if (SysCmnVar.DataTag.ToUpper() == "MYSQL")
                sysuser = (Isysuser)facSysuser.CreateObject("MySql.SysBase.Csysuser");
            else
                sysuser = (Isysuser)facSysuser.CreateObject("MsSql.SysBase.dacmsCsysuser");
        }

        /// <summary>
        /// Reads by user id; GetSysUserFunctionLimits and GetSysUserPostFunction take the same id
        /// and return other tables from the data layer.
        /// </summary>
        public DataTable GetSysUserToFunction(String spUserID)
        {
            return sysuser.GetSysUserToFunction(spUserID);
        }

        public DataTable GetSysUserDataList(Msysuser spMsysuser)
        {
            return sysuser.GetSysUserDataList( spMsysuser);
        }

        public DataTable GetSysUser(Msysuser spMsysuser)
        {
            return sysuser.GetSysUser(spMsysuser);
        }

        public String GetSysUserShowField(String spUserID)
        {
            bllSysuserFiledLimits bllDacObj = new bllSysuserFiledLimits();
            return bllDacObj.GetSysUserFiledListJson("sp_sysuserShowField", spUserID);
        }

        public Boolean Exists(string UserID)
        {
            return sysuser.Exists(UserID);
        }

        /// <summary>
        /// Returns the largest id as the data layer gives it; no next id is computed here.
        /// </summary>
        public String GetMaxUserID()
        {
            return sysuser.GetMaxUserID();
        }

        /// <summary>
        /// Returns the data layer's Boolean for the given job number without further checks.
        /// </summary>
        public Boolean IsExistsJobNum(String spJobNum)
        {
            return sysuser.IsExistsJobNum(spJobNum);
        }

        public String GetMaxUserJobNum()
        {
            return sysuser.GetMaxUserJobNum();
        }

        public String SysUserAdd(Msysuser spMsysuser)
        {
            return sysuser.SysUserAdd(spMsysuser);
        }

        public String SysUserModify(Msysuser spMsysuser)
        {
            return sysuser.SysUserModify(spMsysuser);
        }

        /// <summary>
        /// Exists is not called before deleting; the id goes straight to the data layer.
        /// </summary>
        public String SysUserDelete(String spUserID)
        {
            return sysuser.SysUserDelete(spUserID);
        }

        public DataTable GetSysUserFunctionLimits(String spUserID)
        {
            return sysuser.GetSysUserFunctionLimits(spUserID);
        }

        public String PersonSave(Msysuser spMsysuser)
        {
            return sysuser.PersonSave(spMsysuser);
        }

        public DataTable GetSysUserPostFunction(String spUserID)
        {
            return sysuser.GetSysUserPostFunction(spUserID);
        }

        /// <summary>
        /// Both user ids and the whole menu list go to the data layer in one call, with the list
        /// passed as is.
        /// </summary>
        public String SetSysUserFunctionLimitsSave(String spUserID,String spLogUserID,IList<MFuntionMenu> spMFuntionMenuList)
        {
            return sysuser.SetSysUserFunctionLimitsSave(spUserID,spLogUserID,spMFuntionMenuList);
        }

        /// <summary>
        /// strWhere goes to the data layer unchanged, so its syntax must match what that
        /// implementation expects.
        /// </summary>
        public DataTable GetList1(string strWhere)
        {
           return sysuser.GetList1(strWhere);
        }
    }
}
