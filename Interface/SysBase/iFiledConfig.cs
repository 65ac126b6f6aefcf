/*
 * Field configuration access for stored procedures: reading a procedure's fields by name and
 * language tag, saving field settings, and two methods that take a spSqlList string, one also
 * taking a table, page file and language tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Model.SysBase;
using SYS.Cmn;
using SYS.Interface.SysBase;

namespace SYS.Interface.SysBase
{
    /// <summary>
    /// Data access used by SYS.Bll.SysBase.bllFiledConfig.
    /// </summary>
    public interface iFiledConfig
    {
        string FieldProcToTableFiledConfig(string spFunFieldName, string spFunMenuID, string spFieldValueJson, string spLanguageTag, string spFieldRemark);
        DataTable GetProcFieldDT(string ProcedureName, string spLanguageTag);
        string SaveDataToMySql(string spSqlList, string spTable, string spPagefile, string spLanguageTag);
        DataTable GetQueryDataToMySqlShow(string spSqlList);
    }
}
