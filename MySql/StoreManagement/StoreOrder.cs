using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Model.ProductsComm;

namespace MySql.StoreManagement
{
    /// <summary>
    /// What the store orders share: OrderStatus 0 new (may be modified and deleted), 1 audited, 2 stopped;
    /// save of header and lines, status changes with who and when, delete, filters and the product picker.
    /// </summary>
    internal static class StoreOrder
    {
        /// <summary>The store's own retail and member prices, falling back to the product's.</summary>
        public const string StorePrices = "coalesce(sp.retailPrice, p.products_retailPrice) retailPrice, coalesce(sp.membersPrice, p.products_membersPrice) membersPrice";

        /// <summary>
        /// The column as a plain value: a key column of a table on the "one" side of a join keeps its key flag,
        /// and DataTable.Load would merge the rows that share it.
        /// </summary>
        public static string Id(string column) => "concat(" + column + ") " + column.Substring(column.IndexOf('.') + 1);

        public static object Prop(object m, string name) => m == null ? null : m.GetType().GetProperty(name)?.GetValue(m);

        public static void Set(object m, string name, object v)
        {
            m.GetType().GetProperty(name)?.SetValue(m, v);
        }

        public static string R(bool ok) => ok ? "1" : "0";

        public static MySqlParameter P(string name, object value) => MySQLHelper.P(name, value);

        /// <summary>
        /// " and alias.col=@pN" for each filled member of the model that cols names; "~col" matches a part,
        /// "^col" a beginning; BeginDate and EndDate bound alias.InputTime.
        /// </summary>
        public static string Filter(object m, List<MySqlParameter> ps, string alias, params string[] cols)
        {
            string w = "";
            foreach (string spec in cols)
            {
                char op = spec[0];
                string c = op == '~' || op == '^' ? spec.Substring(1) : spec;
                object v = Prop(m, c);
                if (v == null || "".Equals(v)) continue;
                string p = "@f" + ps.Count;
                ps.Add(P(p, v));
                if (c == "BeginDate") w += " and " + alias + "InputTime>=" + p;
                else if (c == "EndDate") w += " and " + alias + "InputTime<date_add(" + p + ", interval 1 day)";
                else w += " and " + alias + c + (op == '~' ? " like concat('%'," + p + ",'%')" : op == '^' ? " like concat(" + p + ",'%')" : "=" + p);
            }
            return w;
        }

        public static string ProductFilter(modProductskQuery q, List<MySqlParameter> ps) =>
            Filter(q, ps, "p.", "products_id", "^products_encode", "~products_name", "ProductBrand_id", "^cargoclass_id", "manufacturers_id");

        public static DataTable Find(string sql, string orderBy, object m, string alias, params string[] cols)
        {
            List<MySqlParameter> ps = new List<MySqlParameter>();
            return MySQLHelper.Query(sql + Filter(m, ps, alias, cols) + " order by " + orderBy, ps.ToArray());
        }

        /// <summary>Products with the store's prices (TissueID) and stock (storage_id, else the stores under TissueID).</summary>
        public static DataTable Products(modProductskQuery q)
        {
            List<MySqlParameter> ps = new List<MySqlParameter> { P("@t", q?.TissueID), P("@s", q?.storage_id) };
            string sql = "select p.products_id, p.products_encode, p.products_name, p.products_spec, p.products_Unit, p.cargoclass_id, "
                + "p.ProductBrand_id, p.manufacturers_id, p.products_stockPrice, " + StorePrices + ", (select sum(d.stocksdetail_Number) "
                + "from tbl_stocksdetail d join tbl_storage g on g.storage_id=d.storage_id where d.products_id=p.products_id and "
                + "(d.storage_id=@s or (ifnull(@s,'')='' and g.TissueID like concat(ifnull(@t,''),'%')))) stocksNumber from tbl_products p "
                + "left join tbl_StoresProductPrice sp on sp.products_id=p.products_id and sp.TissueID=@t where p.IsDeleted='0'";
            return MySQLHelper.Query(sql + ProductFilter(q, ps) + " order by p.products_id", ps.ToArray());
        }

        public static string NewId(string prefix) => prefix + DateTime.Now.ToString("yyMMdd") + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

        /// <summary>
        /// Saves a new or unaudited order with its lines (replacing the old ones); spTag "10" audits it too.
        /// Returns the order id, "0" when the order is audited or stopped.
        /// </summary>
        public static string Save(string table, string key, object head, string lineTable, IEnumerable lines, string spTag, string prefix, Action<MySqlSession, string> onAudit = null)
        {
            string id = Prop(head, key) as string;
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                string st = string.IsNullOrEmpty(id) ? null : s.Scalar("select OrderStatus from " + table + " where " + key + "=@id", P("@id", id))?.ToString();
                if (st != null && st != "0") return "0";
                if (string.IsNullOrEmpty(id)) Set(head, key, id = NewId(prefix));
                Set(head, "OrderStatus", "0");
                if (st == null) s.Insert(table, head);
                else s.Update(table, head, key);
                if (lineTable != null)
                {
                    s.Execute("delete from " + lineTable + " where " + key + "=@id", P("@id", id));
                    foreach (object line in lines ?? new object[0])
                    {
                        Set(line, key, id);
                        if (Prop(line, "TissueID") == null) Set(line, "TissueID", Prop(head, "TissueID"));
                        s.Insert(lineTable, line);
                    }
                }
                if (spTag == "10" && !Status(s, table, key, id, "0", "1", "Auditor", Prop(head, "Auditor") ?? Prop(head, "Inputer"), onAudit)) return "0";
                s.Commit();
                return id;
            }
        }

        /// <summary>Moves the order from one status to the next with who and when, and runs effect.</summary>
        public static bool Status(MySqlSession s, string table, string key, object id, string from, string to, string whoCol, object who, Action<MySqlSession, string> effect = null)
        {
            string timeCol = whoCol == "Auditor" ? "AuditTime" : "StopTime";
            int n = s.Execute("update " + table + " set OrderStatus=@to, " + whoCol + "=@who, " + timeCol + "=now() where " + key + "=@id and OrderStatus=@from",
                P("@to", to), P("@who", who), P("@id", id), P("@from", from));
            if (n > 0 && effect != null) effect(s, id.ToString());
            return n > 0;
        }

        public static string Audit(string table, string key, object m, Action<MySqlSession, string> effect = null)
        {
            return Change(table, key, m, "0", "1", "Auditor", effect);
        }

        public static string Stop(string table, string key, object m) => Change(table, key, m, "1", "2", "StopMan", null);

        /// <summary>Back from audited to new, who and when recorded as for a stop.</summary>
        public static string Unaudit(string table, string key, object m) => Change(table, key, m, "1", "0", "StopMan", null);

        private static string Change(string table, string key, object m, string from, string to, string whoCol, Action<MySqlSession, string> effect)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                if (!Status(s, table, key, Prop(m, key), from, to, whoCol, Prop(m, whoCol), effect)) return "0";
                s.Commit();
                return "1";
            }
        }

        /// <summary>Deletes the new orders among ids (comma separated) with their lines; the number of orders deleted.</summary>
        public static int Delete(string table, string key, string ids, params string[] lineTables)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                string where = " where find_in_set(" + key + ", @ids) and OrderStatus='0'";
                foreach (string lt in lineTables)
                    s.Execute("delete from " + lt + " where " + key + " in (select " + key + " from " + table + where + ")", P("@ids", ids));
                int n = s.Execute("delete from " + table + where, P("@ids", ids));
                s.Commit();
                return n;
            }
        }
    }
}
