/*
 * Declares CRUD for modCheckDept. Add, update and delete each take the model and return an int.
 * GetModel fetches one record by CheckDept_id, and GetList pages results through modDataByPage.
 */
using System.Collections.Generic;
using System;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Cmn;
using System.Data;
using SYS.Model.SysPubvar;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.bllCheckDept.
    /// </summary>
    public interface iCheckDept
    {
        int Add(SYS.Model.basicinfo.modCheckDept model);
        int Update(SYS.Model.basicinfo.modCheckDept model);
        int Delete(SYS.Model.basicinfo.modCheckDept model);
        SYS.Model.basicinfo.modCheckDept GetModel(string CheckDept_id);
        DataTable GetList(SYS.Model.basicinfo.modCheckDept model, modDataByPage v_modelPage);
    }
}
