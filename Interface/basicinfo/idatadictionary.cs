/*
 * Declares data-dictionary reads and writes over moddatadictionary. Exists takes an int dataID,
 * while GetModel looks up by a dataTypeNo string. The two GetDataTable overloads differ only in
 * whether they also take a dataNo.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Model.SysPubvar;
using SYS.Interface.basicinfo;
using SYS.Cmn;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.blldataDictionary.
    /// </summary>
    public interface idatadictionary
    {
        bool Exists(int dataID);
        bool Add(moddatadictionary model);
        bool Update(moddatadictionary model);
        moddatadictionary GetModel(string dataTypeNo);
        DataTable GetDataTable(string strWhere);
        DataTable GetDataTable(string dataNo, string strWhere);
    }
}
