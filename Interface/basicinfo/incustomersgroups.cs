/*
 * Declares customer-group data access. Exists, Delete and GetModel key on an int
 * customers_groups_id. Add and Update take the model and return an int. GetList takes a string
 * condition, while GetDataTable pages through modDataByPage.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Model;
using SYS.Model.basicinfo;
using SYS.Interface.basicinfo;
using SYS.Cmn;
using SYS.Model.SysPubvar;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.bllcustomersgroups.
    /// </summary>
    public interface incustomersgroups
    {
        bool Exists(int customers_groups_id);
        int Add(modcustomersgroups model);
        int Update(modcustomersgroups model);
        int Delete(int customers_groups_id);
        modcustomersgroups GetModel(int customers_groups_id);
        DataTable GetList(string strWhere);
        DataTable GetDataTable(modcustomersgroups model, modDataByPage v_modelPage);
    }
}
