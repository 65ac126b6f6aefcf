/*
 * Runs T-SQL against the SqlServerConnection setting. Each call opens its own connection and
 * disposes it, so no connection or transaction is shared between calls. Query_DataTable fills a
 * DataTable, and ExecuteSql returns the row count reported by ExecuteNonQuery.
 */
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace SYS.Cmn.MsSqlControl
{
    /// <summary>
    /// Runs T-SQL on the SqlServerConnection setting.
    /// </summary>
    public static class SQLServerHelper
    {
        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["SqlServerConnection"].ConnectionString; }
        }

        public static DataTable Query_DataTable(string sql, SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                if (parameters != null) cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                // The adapter opens and closes the closed connection itself, which is why only
                // ExecuteSql opens it explicitly.
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        public static int ExecuteSql(string sql, SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                if (parameters != null) cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
