/*
 * Declares CRUD for modProductProperties. Add, update and delete take the model and return an int.
 * GetModel looks up by PropertiesID, and GetList pages results through modDataByPage.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;
using SYS.Interface.basicinfo;
using SYS.Cmn;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.bllProductProperties.
    /// </summary>
    public interface inProductProperties
    {
        int Add(modProductProperties model);
        int Update(modProductProperties model);
        int Delete(modProductProperties model);
        modProductProperties GetModel(string PropertiesID);
        DataTable GetList(modProductProperties model, modDataByPage v_modelPage);
    }
}
