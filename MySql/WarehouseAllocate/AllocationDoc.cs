using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using MySqlConnector;
using SYS.Cmn.MySqlControl;

namespace MySql.WarehouseAllocate
{
    /// <summary>
    /// A document of a header with a Status (0 saved, 1 audited, 2 confirmed, 3 sent back, 9 cancelled) and product
    /// lines (products_id, products_Number, products_Price), shared by the allocation and return data classes.
    /// </summary>
    internal class AllocationDoc
    {
        private readonly string head, lines, key, prefix;

        public AllocationDoc(string head, string lines, string key, string prefix)
        {
            this.head = head; this.lines = lines; this.key = key; this.prefix = prefix;
        }

        private static MySqlParameter Id(string id) { return MySQLHelper.P("@id", id); }

        /// <summary>" and alias.Column=@aliasColumn" for every set property of the model.</summary>
        public static string Filter(object model, string alias, List<MySqlParameter> ps)
        {
            string where = "";
            if (model == null) return where;
            foreach (PropertyInfo p in model.GetType().GetProperties())
            {
                object v = p.GetValue(model);
                if (v == null || v as string == "") continue;
                where += " and " + alias + "." + p.Name + "=@" + alias + p.Name;
                ps.Add(MySQLHelper.P("@" + alias + p.Name, v));
            }
            return where;
        }

        public bool Exists(string id)
        {
            return MySQLHelper.Exists("select count(*) from " + head + " where " + key + "=@id", Id(id));
        }

        /// <summary>Deletes the listed documents (ids separated by commas, quoted or not) that are saved, sent back or cancelled.</summary>
        public int DeleteList(string idlist)
        {
            MySqlParameter ids = MySQLHelper.P("@ids", (idlist ?? "").Replace("'", "").Replace(" ", ""));
            string open = " where find_in_set(" + key + ", @ids) and Status in ('0','3','9')";
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                s.Execute("delete from " + lines + " where " + key + " in (select " + key + " from " + head + open + ")", ids);
                int n = s.Execute("delete from " + head + open, ids);
                s.Commit();
                return n;
            }
        }

        /// <summary>Creates the document (new id where none is given) or, while it is saved, replaces it and its lines; returns its id or "0".</summary>
        public string Save<TH, TL>(TH main, List<TL> list)
        {
            PropertyInfo kp = typeof(TH).GetProperty(key);
            string id = (string)kp.GetValue(main);
            typeof(TH).GetProperty("Status").SetValue(main, "0");
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                object st = id == null ? null : s.Scalar("select Status from " + head + " where " + key + "=@id", Id(id));
                if (st == null)
                {
                    if (id == null) kp.SetValue(main, id = prefix + DateTime.Now.ToString("yyMMddHHmmssfff") + new Random().Next(100, 999));
                    s.Insert(head, main);
                }
                else if (st.ToString() != "0") return "0";
                else s.Update(head, main, key);
                s.Execute("delete from " + lines + " where " + key + "=@id", Id(id));
                foreach (TL line in list ?? new List<TL>())
                {
                    typeof(TL).GetProperty(key).SetValue(line, id);
                    s.Insert(lines, line);
                }
                s.Commit();
                return id;
            }
        }

        /// <summary>The headers that match the model's set members.</summary>
        public DataTable List(object model, string extra = "")
        {
            List<MySqlParameter> ps = new List<MySqlParameter>();
            return MySQLHelper.Query("select h.* from " + head + " h where 1=1" + Filter(model, "h", ps) + extra
                + " order by h." + key, ps.ToArray());
        }

        /// <summary>Lines of the documents that match the model (alias h: a header, l: a line), with the stock of storage_id.</summary>
        public DataTable Lines(object model, string alias, string storage_id, string extra = "")
        {
            List<MySqlParameter> ps = new List<MySqlParameter> { MySQLHelper.P("@storage", storage_id) };
            return MySQLHelper.Query("select l.*, p.products_encode, p.products_name, p.products_spec, p.products_Unit, "
                + "d.stocksdetail_Number from " + lines + " l join " + head + " h on h." + key + "=l." + key
                + " left join tbl_products p on p.products_id=l.products_id left join tbl_stocksdetail d on "
                + "d.products_id=l.products_id and d.storage_id=@storage where 1=1" + Filter(model, alias, ps) + extra
                + " order by l." + key + ", l.products_id", ps.ToArray());
        }

        /// <summary>Moves the status from one value to the next and records who and when (where named); returns rows affected.</summary>
        public int SetStatus(MySqlSession s, string id, string from, string to, string who = null, string whoColumn = null, string whenColumn = null)
        {
            string set = whoColumn == null ? "" : ", " + whoColumn + "=@who, " + whenColumn + "=now()";
            return s.Execute("update " + head + " set Status=@to" + set + " where "
                + key + "=@id and Status=@from", Id(id), MySQLHelper.P("@from", from), MySQLHelper.P("@to", to),
                MySQLHelper.P("@who", who));
        }

        public int SetStatus(string id, string from, string to, string who, string whoColumn, string whenColumn)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                int n = SetStatus(s, id, from, to, who, whoColumn, whenColumn);
                s.Commit();
                return n;
            }
        }

        /// <summary>A column of the document's header.</summary>
        public string Get(MySqlSession s, string id, string column)
        {
            return (string)s.Scalar("select " + column + " from " + head + " where " + key + "=@id", Id(id));
        }

        /// <summary>Moves the document's line quantities out of one warehouse into the other, adding missing stock rows; within one warehouse it changes nothing.</summary>
        public void Move(MySqlSession s, string id, string from, string to)
        {
            if (from == to) return;
            MySqlParameter[] ps = { Id(id), MySQLHelper.P("@from", from), MySQLHelper.P("@to", to) };
            s.Execute("insert ignore into tbl_stocksdetail (storage_id, products_id, stocksdetail_Number, stocksdetail_Price) "
                + "select w.sid, l.products_id, 0, l.products_Price from " + lines + " l join (select @from sid union "
                + "select @to) w where l." + key + "=@id", ps);
            s.Execute("update tbl_stocksdetail d join (select products_id, sum(products_Number) n from " + lines + " where "
                + key + "=@id group by products_id) l on l.products_id=d.products_id set d.stocksdetail_Number="
                + "d.stocksdetail_Number+if(d.storage_id=@to, l.n, -l.n) where d.storage_id in (@from, @to)", ps);
        }
    }
}
