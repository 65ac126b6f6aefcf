/*
 * Declares CRUD for modProductBrand. Add, update and delete take the model and return an int.
 * GetModel looks up by brandID, and GetList pages results through modDataByPage.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Cmn;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;
using SYS.Interface.basicinfo;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.bllProductBrand.
    /// </summary>
    public interface inProductBrand
    {
        int Add(modProductBrand model);
        int Update(modProductBrand model);
        int Delete(modProductBrand model);
        modProductBrand GetModel(string brandID);
        DataTable GetList(modProductBrand model, modDataByPage v_modelPage);
    }
}
