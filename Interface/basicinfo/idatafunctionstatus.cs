/*
 * Declares function-status data access over moddatafunctionstatus. Most reads take a dataLanguage.
 * The tableName overloads of GetModelByWhere and GetDataTable add a table name to the string
 * condition. GetDataSet returns a DataSet, and the other list reads return DataTables.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Interface.basicinfo;
using SYS.Cmn;
using SYS.Model.SysPubvar;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.blldatafunctionstatus.
    /// </summary>
    public interface idatafunctionstatus
    {
        bool Exists(int dataNo);
        bool Update(moddatafunctionstatus model);
        moddatafunctionstatus GetModel(int dataNo, string dataLanguage);
        moddatafunctionstatus GetModelByWhere(string strWhere, string dataLanguage);
        /// <summary>
        /// Same as the overload above, with tableName added.
        /// </summary>
        moddatafunctionstatus GetModelByWhere(string tableName, string strWhere, string dataLanguage);
        DataSet GetDataSet(string strWhere, string dataLanguage);
        DataTable GetDataTable(string strWhere);
        DataTable GetDataTable(string tableName, string strWhere);
    }
}
