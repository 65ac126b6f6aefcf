/*
 * Declares unit data access over modnumunit. Add, update and delete return an int, and GetModel
 * and Exists take numunit_id. GetList pages results. UpdateUnitList renames a unit from an old
 * name to a new one, and Exist checks a name under a tag.
 */
using System.Collections.Generic;
using System;
using SYS.Interface;
using SYS.Interface.basicinfo;
using SYS.Model;
using SYS.Model.basicinfo;
using System.Data;
using SYS.Model.SysPubvar;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.Bllnumunit.
    /// </summary>
    public interface inumunit
    {
        bool Exists(string numunit_id);
        int Add(SYS.Model.basicinfo.modnumunit model);
        int Update(SYS.Model.basicinfo.modnumunit model);
        int Delete(SYS.Model.basicinfo.modnumunit model);
        SYS.Model.basicinfo.modnumunit GetModel(string numunit_id);
        System.Data.DataTable GetList(SYS.Model.basicinfo.modnumunit model, modDataByPage v_modelPage);
        /// <summary>
        /// Takes the old and new unit names plus the inputer, and returns an int.
        /// </summary>
        int UpdateUnitList(string Old_UnitName, string New_UnitName, string Inputer);
        bool Exist(string numunit_name, string numunit_id, string tag);
    }
}
