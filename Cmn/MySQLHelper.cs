/*
 * Opens MariaDB connections from the MySqlConnection setting and runs parameterised SQL through a
 * MySqlSession that owns one open connection and, optionally, a transaction. Every static
 * MySQLHelper call except BeginTransaction creates a short-lived session, so separate calls never
 * share a connection or a transaction. To work inside a transaction, call BeginTransaction, run
 * the session's methods, then Commit before Dispose; otherwise Dispose rolls everything back.
 * Insert and Update build their SQL from a model's non-null properties by reflection. ToModel,
 * ToList, GetModel, ToOptions and ToJson turn query results into models, HTML option lists or
 * JSON.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Text;
using System.Text.Json;
using MySqlConnector;
using SYS.Model.SysPubvar;

namespace SYS.Cmn.MySqlControl
{
    /// <summary>
    /// One connection, with a transaction when asked for; rolled back on Dispose unless committed.
    /// </summary>
    public sealed class MySqlSession : IDisposable
    {
        /// <summary>
        /// Opened in the constructor and owned by this session; Dispose closes it.
        /// </summary>
        private readonly MySqlConnection conn;
        /// <summary>
        /// Null when no transaction was requested or after Commit; Dispose rolls back only while
        /// this is non-null.
        /// </summary>
        private MySqlTransaction tran;

        /// <summary>
        /// The connection opens here, so connection errors are thrown by the constructor, not by
        /// the first query.
        /// </summary>
        public MySqlSession(bool transaction)
        {
            conn = new MySqlConnection(MySQLHelper.ConnectionString);
            conn.Open();
            if (transaction) tran = conn.BeginTransaction();
        }

        /// <summary>
        /// Every command is bound to the session's transaction, so queries inside a transaction see
        /// its uncommitted changes.
        /// </summary>
        private MySqlCommand Command(string sql, MySqlParameter[] ps)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn, tran);
            // Copies are added, not the caller's objects, so one parameter array can serve several
            // commands; QueryPage relies on this for its count and its page query.
            if (ps != null) foreach (MySqlParameter p in ps) cmd.Parameters.Add(p.Clone());
            return cmd;
        }

        public DataTable Query(string sql, params MySqlParameter[] ps)
        {
            using (MySqlCommand cmd = Command(sql, ps))
            {
                // Filled without key information, so that joined rows sharing a key are all kept.
                DataTable dt = new DataTable();
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        public int Execute(string sql, params MySqlParameter[] ps)
        {
            using (MySqlCommand cmd = Command(sql, ps)) return cmd.ExecuteNonQuery();
        }

        public object Scalar(string sql, params MySqlParameter[] ps)
        {
            using (MySqlCommand cmd = Command(sql, ps))
            {
                object o = cmd.ExecuteScalar();
                // ExecuteScalar gives null when there is no row and DBNull for a SQL NULL; both
                // come back as null.
                return o == DBNull.Value ? null : o;
            }
        }

        /// <summary>Inserts the model's non-null properties as columns of the table.</summary>
        public int Insert(string table, object model)
        {
            // Null properties are left out of the column list, so those columns take their
            // database defaults. Example: Id=5, Name=null, Qty=2 gives "insert into t (Id,Qty)
            // values (@Id,@Qty)".
            List<string> cols = new List<string>();
            List<MySqlParameter> ps = new List<MySqlParameter>();
            foreach (PropertyInfo p in model.GetType().GetProperties())
            {
                object v = p.GetValue(model);
                if (v == null) continue;
                cols.Add(p.Name);
                ps.Add(MySQLHelper.P("@" + p.Name, v));
            }
            return Execute("insert into " + table + " (" + string.Join(",", cols) + ") values (@" + string.Join(",@", cols) + ")", ps.ToArray());
        }

        /// <summary>Updates the model's non-null properties in the row whose key column equals the model's key.</summary>
        public int Update(string table, object model, string key)
        {
            // Null properties are skipped, so they keep their stored values rather than becoming
            // NULL. With key "Id" and Id=5, Qty=2, this builds "update t set Qty=@Qty where
            // Id=@Id".
            List<string> sets = new List<string>();
            List<MySqlParameter> ps = new List<MySqlParameter>();
            foreach (PropertyInfo p in model.GetType().GetProperties())
            {
                object v = p.GetValue(model);
                if (v == null) continue;
                // The key property gets a parameter for the where clause but no set entry, so the
                // key itself is never changed.
                if (p.Name != key) sets.Add(p.Name + "=@" + p.Name);
                ps.Add(MySQLHelper.P("@" + p.Name, v));
            }
            return Execute("update " + table + " set " + string.Join(",", sets) + " where " + key + "=@" + key, ps.ToArray());
        }

        /// <summary>
        /// Clearing tran stops Dispose from rolling back committed work; on a session without a
        /// transaction this does nothing.
        /// </summary>
        public void Commit()
        {
            if (tran != null) tran.Commit();
            tran = null;
        }

        /// <summary>
        /// Uncommitted work is rolled back before the connection is closed.
        /// </summary>
        public void Dispose()
        {
            if (tran != null) tran.Rollback();
            conn.Dispose();
        }
    }

    /// <summary>
    /// All MariaDB access of the data layer: queries, commands, transactions, paging, mapping, option HTML and JSON.
    /// </summary>
    public static class MySQLHelper
    {
        /// <summary>
        /// Read from configuration on each use; a missing MySqlConnection entry makes the indexer
        /// return null and this getter throw.
        /// </summary>
        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["MySqlConnection"].ConnectionString; }
        }

        public static MySqlParameter P(string name, object value)
        {
            // A null value is sent as SQL NULL.
            return new MySqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// The caller owns the session and must Commit before disposing it, or all of its work is
        /// rolled back.
        /// </summary>
        public static MySqlSession BeginTransaction()
        {
            return new MySqlSession(true);
        }

        public static DataTable Query(string sql, params MySqlParameter[] ps)
        {
            using (MySqlSession s = new MySqlSession(false)) return s.Query(sql, ps);
        }

        public static int Execute(string sql, params MySqlParameter[] ps)
        {
            using (MySqlSession s = new MySqlSession(false)) return s.Execute(sql, ps);
        }

        public static object Scalar(string sql, params MySqlParameter[] ps)
        {
            using (MySqlSession s = new MySqlSession(false)) return s.Scalar(sql, ps);
        }

        /// <summary>
        /// The SQL is expected to return a count. A null result, from no row or a NULL, counts as
        /// 0. A count of 3 gives true.
        /// </summary>
        public static bool Exists(string sql, params MySqlParameter[] ps)
        {
            return Convert.ToInt64(Scalar(sql, ps) ?? 0) > 0;
        }

        public static int Insert(string table, object model)
        {
            using (MySqlSession s = new MySqlSession(false)) return s.Insert(table, model);
        }

        public static int Update(string table, object model, string key)
        {
            using (MySqlSession s = new MySqlSession(false)) return s.Update(table, model, key);
        }

        /// <summary>
        /// One page of the query's rows, ordered as given; the page's RecordCount and PageCount are filled in.
        /// </summary>
        public static DataTable QueryPage(string sql, string orderBy, modDataByPage page, params MySqlParameter[] ps)
        {
            // Without paging settings, the whole result is returned in the given order.
            if (page == null) return Query(sql + " order by " + orderBy, ps);
            // A size or index of 0 or less falls back to 20 rows and page 1.
            int size = page.PageSize > 0 ? page.PageSize : 20;
            int index = page.PageIndex > 0 ? page.PageIndex : 1;
            // The count runs over the same query as a derived table, with the same parameters.
            page.RecordCount = Convert.ToInt32(Scalar("select count(*) from (" + sql + ") t", ps));
            // Rounds up: 45 rows at 20 per page gives (45+19)/20 = 3 pages.
            page.PageCount = (page.RecordCount + size - 1) / size;
            // Page 3 of size 20 skips (3-1)*20 = 40 rows and returns rows 41 to 45; an index past
            // the last page returns an empty table.
            return Query(sql + " order by " + orderBy + " limit " + size + " offset " + (index - 1) * size, ps);
        }

        /// <summary>Maps the columns of a row onto the model's properties of the same name.</summary>
        public static T ToModel<T>(DataRow row) where T : new()
        {
            T model = new T();
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                // Read-only properties, absent columns and NULL values are skipped, so those
                // properties keep their defaults.
                if (!p.CanWrite || !row.Table.Columns.Contains(p.Name) || row[p.Name] == DBNull.Value) continue;
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                // A Nullable property is converted to its underlying type, so an int? property
                // receives Convert.ChangeType(value, int); a value out of range throws
                // OverflowException.
                p.SetValue(model, t == typeof(string) ? row[p.Name].ToString() : Convert.ChangeType(row[p.Name], t));
            }
            return model;
        }

        public static List<T> ToList<T>(DataTable dt) where T : new()
        {
            List<T> list = new List<T>();
            foreach (DataRow row in dt.Rows) list.Add(ToModel<T>(row));
            return list;
        }

        /// <summary>The first row as a model, or null.</summary>
        public static T GetModel<T>(string sql, params MySqlParameter[] ps) where T : class, new()
        {
            DataTable dt = Query(sql, ps);
            // Any rows after the first are ignored.
            return dt.Rows.Count == 0 ? null : ToModel<T>(dt.Rows[0]);
        }

        /// <summary>&lt;option value='v'&gt;text&lt;/option&gt; for each row, the selected value marked.</summary>
        public static string ToOptions(DataTable dt, string valueColumn, string textColumn, string selected = null)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow row in dt.Rows)
            {
                string v = row[valueColumn].ToString();
                // Values are compared in their string form; a null selected value matches no row,
                // so no option is marked.
                sb.Append(v == selected ? "<option value='" + v + "' selected=\"selected\">" : "<option value='" + v + "'>");
                sb.Append(row[textColumn]).Append("</option>");
            }
            return sb.ToString();
        }

        /// <summary>The rows as a JSON array of objects.</summary>
        public static string ToJson(DataTable dt)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            foreach (DataRow row in dt.Rows)
            {
                Dictionary<string, object> d = new Dictionary<string, object>();
                // NULL cells are stored as null, so they serialise as JSON null.
                foreach (DataColumn c in dt.Columns) d[c.ColumnName] = row[c] == DBNull.Value ? null : row[c];
                rows.Add(d);
            }
            return JsonSerializer.Serialize(rows);
        }

        public static string ToJson(object model)
        {
            return JsonSerializer.Serialize(model);
        }
    }
}
