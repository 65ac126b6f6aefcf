/*
 * Employee user data access shaped like the system user interface: a filtered list, id and job
 * number existence checks, next id and job number helpers, and add, modify and delete returning
 * strings.
 */
using System.Collections.Generic;
using System;
using System.Data.SqlClient;
using SYS.Interface;
using SYS.Cmn;
using System.Data;
using SYS.Interface.SysBase;

namespace SYS.Interface.SysBase
{
    /// <summary>
    /// Data access used by SYS.Bll.SysBase.bllEmployeesUser.
    /// </summary>
    public interface iEmployeesUser
    {
        DataTable GetEmployeesUserDataList(SYS.Model.SysBase.modEmployeesUser spMsysuser);
        bool Exists(string spEmployeeID);
        bool IsExistsEmployeeJobNum(string spJobNum);
        string GetMaxEmployeeID();
        string GetMaxEmployeeJobNum();
        string EmployeesUserAdd(SYS.Model.SysBase.modEmployeesUser spMsysuser);
        string EmployeesUserModify(SYS.Model.SysBase.modEmployeesUser spMsysuser);
        string EmployeesUserDelete(string spEmployeeID);
    }
}
