/*
 * Reads and adds rows of tbl_datadictionary through single MySQLHelper calls, with no state kept
 * between calls. The readers skip rows whose IsDeleted is not '0'. Filter text from the caller is
 * appended through Dac.And, so it reaches the SQL as text rather than as a bound parameter.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    public class dacmydatadictionary : idatadictionary
    {
        public bool Exists(int dataID)
        {
            return MySQLHelper.Exists("select count(*) from tbl_datadictionary where dataID=@id and IsDeleted='0'", Dac.P("@id", dataID));
        }

        public bool Add(moddatadictionary model)
        {
            return MySQLHelper.Insert("tbl_datadictionary", model) > 0;
        }

        public bool Update(moddatadictionary model)
        {
            return MySQLHelper.Update("tbl_datadictionary", model, "dataID") > 0;
        }

        /// <summary>The first entry of the type.</summary>
        public moddatadictionary GetModel(string dataTypeNo)
        {
            // When several live entries share the type, the one with the smallest dataValue is
            // returned.
            return MySQLHelper.GetModel<moddatadictionary>("select * from tbl_datadictionary where dataTypeNo=@t and IsDeleted='0' order by dataValue limit 1",
                Dac.P("@t", dataTypeNo));
        }

        public DataTable GetDataTable(string strWhere)
        {
            return MySQLHelper.Query("select * from tbl_datadictionary where IsDeleted='0'" + Dac.And(strWhere) + " order by dataTypeNo, dataValue");
        }

        /// <summary>The entries of type dataNo, narrowed by strWhere.</summary>
        public DataTable GetDataTable(string dataNo, string strWhere)
        {
            // Sorted by dataValue alone, since every row here already has the one type.
            return MySQLHelper.Query("select * from tbl_datadictionary where IsDeleted='0' and dataTypeNo=@t" + Dac.And(strWhere) + " order by dataValue",
                Dac.P("@t", dataNo));
        }
    }
}
