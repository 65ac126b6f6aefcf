using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    /// <summary>Small shared pieces of the master data classes.</summary>
    internal static class Dac
    {
        public static MySqlParameter P(string name, object value)
        {
            return MySQLHelper.P(name, value);
        }

        /// <summary>" and " + a where text from the caller, or nothing when it is empty.</summary>
        public static string And(string where)
        {
            return string.IsNullOrWhiteSpace(where) ? "" : " and " + where;
        }

        public static string Ok(int rows)
        {
            return rows > 0 ? "1" : "0";
        }

        public static DataSet Set(DataTable dt)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>Inserts the model and gives the new auto-increment id.</summary>
        public static int InsertId(MySqlSession s, string table, object model)
        {
            s.Insert(table, model);
            return System.Convert.ToInt32(s.Scalar("select last_insert_id()"));
        }

        /// <summary>Marks a row deleted.</summary>
        public static int Remove(string table, string key, object id, string inputer = null)
        {
            return MySQLHelper.Execute("update " + table + " set IsDeleted='1', Inputer=ifnull(@i, Inputer) where " + key + "=@id",
                P("@id", id), P("@i", inputer));
        }

        /// <summary>
        /// One page of sql (which ends in a where clause) filtered by the non-empty members of filter named in cols
        /// ("alias.member"; filter may be an array of models, the first non-empty member counts): a name member matches
        /// in part, any other exactly.
        /// </summary>
        public static DataTable Page(string sql, string orderBy, object filter, modDataByPage page, params string[] cols)
        {
            List<MySqlParameter> ps = new List<MySqlParameter>();
            foreach (string col in cols)
            {
                string name = col.Substring(col.IndexOf('.') + 1);
                object v = null;
                foreach (object f in filter as object[] ?? new[] { filter })
                    if (v == null || v.ToString() == "") v = f == null ? null : f.GetType().GetProperty(name)?.GetValue(f);
                if (v == null || v.ToString() == "") continue;
                sql += name.ToLower().Contains("name") ? " and " + col + " like concat('%',@" + name + ",'%')" : " and " + col + "=@" + name;
                ps.Add(P("@" + name, v));
            }
            return MySQLHelper.QueryPage(sql, orderBy, page, ps.ToArray());
        }

        /// <summary>The members of modProductskQuery on the product alias p, and the given others.</summary>
        public static string[] Products(params string[] others)
        {
            List<string> cols = new List<string> { "p.products_id", "p.products_encode", "p.products_name", "p.ProductBrand_id", "p.cargoclass_id", "p.manufacturers_id" };
            cols.AddRange(others);
            return cols.ToArray();
        }
    }
}
