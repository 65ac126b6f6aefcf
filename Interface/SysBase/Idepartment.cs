/*
 * Department data access: an unfiltered list, add and modify taking an Mdepartment, and delete by
 * spdepartmentID, with the writes returning strings.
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
    /// Data access used by SYS.Bll.SysBase.Bdepartment.
    /// </summary>
    public interface Idepartment
    {
        DataTable GetDepartmentDataList();
        string DepartmentAdd(SYS.Model.SysBase.Mdepartment spMdepartment);
        string DepartmentModify(SYS.Model.SysBase.Mdepartment spMdepartment);
        string DepartmentDelete(string spdepartmentID);
    }
}
