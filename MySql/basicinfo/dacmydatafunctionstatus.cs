/*
 * Reads and updates rows of tbl_datafunctionstatus, which are keyed by a number and a language,
 * with one MySQLHelper statement per method. The overloads that take a table name build it into
 * the SQL text along with the filter. The shorter forms call them with tbl_datafunctionstatus.
 * GetDataSet wraps its table through Dac.Set.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    public class dacmydatafunctionstatus : idatafunctionstatus
    {
        private const string Table = "tbl_datafunctionstatus";

        public bool Exists(int dataNo)
        {
            // Matches the number in any language, since no language is bound here.
            return MySQLHelper.Exists("select count(*) from tbl_datafunctionstatus where dataNo=@no", Dac.P("@no", dataNo));
        }

        /// <summary>Updates the row of the model's number and language.</summary>
        public bool Update(moddatafunctionstatus model)
        {
            // ifnull keeps the stored column wherever a model member is null, so a model with only
            // some members set changes just those columns. The number and the language pick the
            // row and are not themselves updated.
            return MySQLHelper.Execute("update tbl_datafunctionstatus set dataTableName=ifnull(@tb, dataTableName), dataValue=ifnull(@v, dataValue), "
                + "dataName=ifnull(@n, dataName), dataRemark=ifnull(@r, dataRemark) where dataNo=@no and dataLanguage=@l",
                Dac.P("@tb", model.dataTableName), Dac.P("@v", model.dataValue), Dac.P("@n", model.dataName), Dac.P("@r", model.dataRemark),
                Dac.P("@no", model.dataNo), Dac.P("@l", model.dataLanguage)) > 0;
        }

        public moddatafunctionstatus GetModel(int dataNo, string dataLanguage)
        {
            return MySQLHelper.GetModel<moddatafunctionstatus>("select * from tbl_datafunctionstatus where dataNo=@no and dataLanguage=@l",
                Dac.P("@no", dataNo), Dac.P("@l", dataLanguage));
        }

        public moddatafunctionstatus GetModelByWhere(string strWhere, string dataLanguage)
        {
            return GetModelByWhere(Table, strWhere, dataLanguage);
        }

        public moddatafunctionstatus GetModelByWhere(string tableName, string strWhere, string dataLanguage)
        {
            // limit 1 has no order by here, so when the filter matches several rows the server
            // picks which one comes back.
            return MySQLHelper.GetModel<moddatafunctionstatus>("select * from " + tableName + " where dataLanguage=@l" + Dac.And(strWhere) + " limit 1",
                Dac.P("@l", dataLanguage));
        }

        public DataSet GetDataSet(string strWhere, string dataLanguage)
        {
            return Dac.Set(MySQLHelper.Query("select * from tbl_datafunctionstatus where dataLanguage=@l" + Dac.And(strWhere) + " order by dataNo",
                Dac.P("@l", dataLanguage)));
        }

        public DataTable GetDataTable(string strWhere)
        {
            return GetDataTable(Table, strWhere);
        }

        public DataTable GetDataTable(string tableName, string strWhere)
        {
            // The constant condition gives the text from Dac.And a where clause to follow. No
            // order is set.
            return MySQLHelper.Query("select * from " + tableName + " where 1=1" + Dac.And(strWhere));
        }
    }
}
