/*
 * Manages employee user records: listing, existence checks, the highest id and job number, and
 * add, modify and delete, all forwarded to one iEmployeesUser implementation chosen from
 * SysCmnVar.DataTag. Exists and IsExistsEmployeeJobNum check the two identifiers separately, and
 * GetMaxEmployeeID and GetMaxEmployeeJobNum read their current maxima. Nothing here combines these
 * calls, so any ordering, such as reading a maximum before adding, is left to the caller. Add,
 * modify and delete return strings from the data layer.
 */
using System;
using System.Data.SqlClient;
using SYS.Interface;
using SYS.Cmn;
using System.Data;
using SYS.Interface.SysBase;

namespace SYS.Bll.SysBase
{
    public class bllEmployeesUser
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        private readonly SYS.Interface.SysBase.iEmployeesUser EmployeesUser;
        public bllEmployeesUser()
        {
            string DataTag = SYS.Cmn.SysCmnVar.DataTag;
            // MYSQL in any letter case picks dacmyEmployeesUser, and all other tags pick
            // dacmsEmployeesUser. A null DataTag throws NullReferenceException from ToUpper.
            if (DataTag.ToUpper() == "MYSQL")
                EmployeesUser = (iEmployeesUser)SYS.Factory.SysBase.facEmployeesUser.CreateObject("MySql.SysBase.dacmyEmployeesUser");
            else
                EmployeesUser = (iEmployeesUser)SYS.Factory.SysBase.facEmployeesUser.CreateObject("MsSql.SysBase.dacmsEmployeesUser");
        }

        /// <summary>
        /// 数据列表
        /// </summary>
        /// <param name="spMsysuser"></param>
        /// <returns></returns>
        public DataTable GetEmployeesUserDataList(SYS.Model.SysBase.modEmployeesUser spMsysuser)
        {
            // The employee model acts as the filter and is forwarded unchanged.
            return EmployeesUser.GetEmployeesUserDataList(spMsysuser);
        }

        /// <summary>
        /// 获取EmployeesUser（字段）
        /// </summary>
        /// <returns></returns>
        public string GetEmployeesUserShowField(string spUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // The per-user field list is read through a new helper with the fixed employee key.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_EmployeesUserShowField", spUserID);
            bllFiledLimits = null;
            return strPF;
        }


        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="spEmployeeID"></param>
        /// <returns></returns>
        public bool Exists(string spEmployeeID)
        {
            // This checks by employee id, and job numbers have their own check below.
            return EmployeesUser.Exists(spEmployeeID);
        }
        /// <summary>
        /// 是否存在员工工号
        /// </summary>
        /// <param name="spJobNum"></param>
        /// <returns></returns>
        public bool IsExistsEmployeeJobNum(string spJobNum)
        {
            return EmployeesUser.IsExistsEmployeeJobNum(spJobNum);
        }

        /// <summary>
        /// 获取最大员工编号
        /// </summary>
        /// <returns></returns>
        public string GetMaxEmployeeID()
        {
            // The value is returned as a string, with no increment or formatting here.
            return EmployeesUser.GetMaxEmployeeID();
        }
        /// <summary>
        /// 获取员工最大工号
        /// </summary>
        /// <returns></returns>
        public string GetMaxEmployeeJobNum()
        {
            // This works like GetMaxEmployeeID but for job numbers.
            return EmployeesUser.GetMaxEmployeeJobNum();
        }

        /// <summary>
        /// 员工增加
        /// </summary>
        /// <returns></returns>
        public string EmployeesUserAdd(SYS.Model.SysBase.modEmployeesUser spMsysuser)
        {
            // Add and modify pass the full model and return the data layer's string.
            return EmployeesUser.EmployeesUserAdd(spMsysuser);
        }

        /// <summary>
        /// 员工修改
        /// </summary>
        /// <returns></returns>
        public string EmployeesUserModify(SYS.Model.SysBase.modEmployeesUser spMsysuser)
        {
            return EmployeesUser.EmployeesUserModify(spMsysuser);
        }

        /// <summary>
        /// 员工删除
        /// </summary>
        /// <returns></returns>
        public string EmployeesUserDelete(string spEmployeeID)
        {
            return EmployeesUser.EmployeesUserDelete(spEmployeeID);
        }
    }
}
