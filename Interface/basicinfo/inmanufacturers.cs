/*
 * Declares manufacturer data access. Exists takes an int ID, but GetModel and ExistsCode take
 * string IDs. Update carries lockTag and StopTag strings, as in the customer contract. GetList
 * pages results, and GetNumber returns an int for an ID string.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Model.SysPubvar;
using SYS.Model.basicinfo;
using SYS.Interface.basicinfo;
using SYS.Cmn;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.bllmanufacturers.
    /// </summary>
    public interface inmanufacturers
    {
        bool Exists(int manufacturers_id);
        bool ExistsCode(string manufacturers_code, string manufacturers_id);
        int Add(modmanufacturers model);
        int Update(modmanufacturers model, string lockTag, string StopTag);
        int Delete(modmanufacturers model);
        modmanufacturers GetModel(string manufacturers_id);
        DataTable GetList(modmanufacturers model, modDataByPage v_modelpage);
        int GetNumber(string ID);
    }
}
