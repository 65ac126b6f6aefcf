/*
 * Reads and writes system parameters in tbl_tsysconfig through SQLServerHelper, passing every
 * value as a SqlParameter. Update runs one statement per model and adds up the affected counts.
 * GetList builds its where clause from whichever modtsysconfigData properties hold a value.
 * GetValue returns one sconValue by SconId. The three methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;
using SYS.Cmn.MsSqlControl;
using SYS.Interface.setting;
using SYS.Model.setting;

namespace MsSql.setting
{
    /// <summary>
    /// 系统参数表 on SQL Server (tbl_tsysconfig), through SQLServerHelper.
    /// </summary>
    public class dacmstsysconfigData : imstsysconfigData
    {
        /// <summary>Sets sconValue of each parameter by SconId; returns the rows updated.</summary>
        public int Update(List<modtsysconfig> modelList)
        {
            int n = 0;
            foreach (modtsysconfig m in modelList)
            {
                // A null SconId is sent as DBNull, and SconId=NULL matches no row, so that model
                // adds 0 to the count.
                n += SQLServerHelper.ExecuteSql("update tbl_tsysconfig set sconValue=@sconValue where SconId=@SconId",
                    new[] { new SqlParameter("@sconValue", (object)m.sconValue ?? DBNull.Value), new SqlParameter("@SconId", (object)m.SconId ?? DBNull.Value) });
            }
            return n;
        }

        /// <summary>The parameters matching the model's non-empty members.</summary>
        public DataTable GetList(modtsysconfigData model)
        {
            // The where 1=1 lets every filter be appended as " and ..." without checking whether
            // it is the first.
            StringBuilder sql = new StringBuilder("select SconId, sconNO, sconName, sconValue, dataTypeNo, sconRemark from tbl_tsysconfig where 1=1");
            List<SqlParameter> ps = new List<SqlParameter>();
            foreach (PropertyInfo p in typeof(modtsysconfigData).GetProperties())
            {
                object v = model == null ? null : p.GetValue(model);
                // Null and empty values are skipped, so a null model or an all-empty one returns
                // every parameter. For example, sconName "x" with the rest null gives "where 1=1
                // and sconName=@sconName order by sconNO". A SconId of 0 still filters, because
                // "0" is not empty.
                if (v == null || v.ToString() == "") continue;
                // Property names become column names, so each property must match a tbl_tsysconfig
                // column.
                sql.Append(" and " + p.Name + "=@" + p.Name);
                ps.Add(new SqlParameter("@" + p.Name, v));
            }
            return SQLServerHelper.Query_DataTable(sql.Append(" order by sconNO").ToString(), ps.ToArray());
        }

        /// <summary>The sconValue of a parameter, null when there is none.</summary>
        public string GetValue(string SconId)
        {
            DataTable dt = SQLServerHelper.Query_DataTable("select sconValue from tbl_tsysconfig where SconId=@SconId",
                new[] { new SqlParameter("@SconId", SconId) });
            // Only the first row is read. A DBNull sconValue comes back as an empty string rather
            // than null.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : null;
        }
    }
}
