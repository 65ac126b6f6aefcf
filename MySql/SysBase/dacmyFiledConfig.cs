/*
 * Stores and reads field JSON per key and language in tbl_FieldProcConfig, and runs query text
 * against the database. A null language tag is written and searched as an empty string, so storing
 * and reading agree on the key.
 */
using System;
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.SysBase;
using static MySql.SysBase.SysBaseSql;

namespace MySql.SysBase
{
    public class dacmyFiledConfig : iFiledConfig
    {
        /// <summary>Stores (replaces) the field JSON of a key and language.</summary>
        public string FieldProcToTableFiledConfig(string spFunFieldName, string spFunMenuID, string spFieldValueJson, string spLanguageTag, string spFieldRemark)
        {
            // replace into removes a row that clashes on a primary or unique key before inserting,
            // so a repeated call overwrites instead of failing. R maps the affected count to "1"
            // or "0".
            return R(MySQLHelper.Execute("replace into tbl_FieldProcConfig (FunFieldName, FunMenuID, FieldValueJson, LanguageTag, FieldRemark, InputTime) "
                + "values (@Name, @Menu, @Json, @Lang, @Remark, now())", MySQLHelper.P("@Name", spFunFieldName), MySQLHelper.P("@Menu", spFunMenuID),
                MySQLHelper.P("@Json", spFieldValueJson), MySQLHelper.P("@Lang", spLanguageTag ?? ""), MySQLHelper.P("@Remark", spFieldRemark)));
        }

        public DataTable GetProcFieldDT(string ProcedureName, string spLanguageTag)
        {
            return MySQLHelper.Query("select * from tbl_FieldProcConfig where FunFieldName=@Name and LanguageTag=@Lang",
                MySQLHelper.P("@Name", ProcedureName), MySQLHelper.P("@Lang", spLanguageTag ?? ""));
        }

        /// <summary>Saves the rows of the query spSqlList as table spTable (made anew); "1" done, "0" failed.</summary>
        public string SaveDataToMySql(string spSqlList, string spTable, string spPagefile, string spLanguageTag)
        {
            try
            {
                // The drop runs first, so if the create then fails the method returns "0" with the
                // table already gone. An exception from either step becomes "0".
                MySQLHelper.Execute("drop table if exists `" + spTable + "`");
                MySQLHelper.Execute("create table `" + spTable + "` as " + spSqlList);
                return "1";
            }
            catch (Exception)
            {
                return "0";
            }
        }

        public DataTable GetQueryDataToMySqlShow(string spSqlList)
        {
            return MySQLHelper.Query(spSqlList);
        }
    }
}
