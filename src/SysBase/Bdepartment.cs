/*
 * Handles department list, add, modify and delete, each forwarded to one Idepartment
 * implementation picked from SysCmnVar.DataTag. Writes return strings produced by the data layer
 * rather than counts, and delete needs only the department id. GetDepartmentField reads the
 * per-user field list through bllSysuserFiledLimits.
 */
using System;
using System.Data.SqlClient;
using SYS.Interface;
using SYS.Cmn;
using System.Data;
using SYS.Interface.SysBase;

namespace SYS.Bll.SysBase
{
    public class Bdepartment
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        private readonly SYS.Interface.SysBase.Idepartment department;
        public Bdepartment()
        {
            string DataTag = SYS.Cmn.SysCmnVar.DataTag;
            // MYSQL in any letter case picks the Cdepartment name, and all other tags pick
            // dacmsCdepartment. ToUpper throws NullReferenceException if DataTag is null.
            if (DataTag.ToUpper() == "MYSQL")
                department = (Idepartment)SYS.Factory.SysBase.facDepartment.CreateObject("MySql.SysBase.Cdepartment");
            else
                department = (Idepartment)SYS.Factory.SysBase.facDepartment.CreateObject("MsSql.SysBase.dacmsCdepartment");
        }



        /// <summary>
        /// 数据列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetDepartmentDataList()
        {
            // The list call takes no filter arguments.
            return department.GetDepartmentDataList();
        }
        /// <summary>
        /// 获取departmentShowField（字段）
        /// </summary>
        /// <returns></returns>
        public string GetDepartmentField(string spUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // A new helper is built on each call and queried with the fixed department key and
            // spUserID.
            return bllFiledLimits.GetSysUserFiledListJson("sp_departmentShowField", spUserID);
        }

        /// <summary>
        /// 部门增加
        /// </summary>
        /// <returns></returns>
        public string DepartmentAdd(SYS.Model.SysBase.Mdepartment spMdepartment)
        {
            // Add and modify both take the full Mdepartment model and return the data layer's
            // string unchanged.
            return department.DepartmentAdd(spMdepartment);
        }


        /// <summary>
        /// 部门修改
        /// </summary>
        /// <returns></returns>
        public string DepartmentModify(SYS.Model.SysBase.Mdepartment spMdepartment)
        {

            return department.DepartmentModify(spMdepartment);
        }


        /// <summary>
        /// 部门删除
        /// </summary>
        /// <returns></returns>
        public string DepartmentDelete(string spdepartmentID)
        {
            // Only the id string is forwarded.
            return department.DepartmentDelete(spdepartmentID);
        }
    }
}
