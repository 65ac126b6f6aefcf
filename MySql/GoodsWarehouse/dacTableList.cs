/*
 * Gives each subclass list, top-N, count and paging queries over the table it names in Table, with
 * Key as the default sort column. From and Order build the shared clauses, and the caller's where
 * and order text goes into the SQL as written. Filter, AddStock and NewId serve other classes of
 * the assembly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using MySqlConnector;
using SYS.Cmn.MySqlControl;

namespace MySql.GoodsWarehouse
{
    /// <summary>
    /// The generated-style list, top, count and page queries over one table, with a where-fragment as the caller builds it.
    /// </summary>
    public abstract class dacTableList
    {
        protected abstract string Table { get; }
        protected abstract string Key { get; }

        private string From(string strWhere)
        {
            // Blank or whitespace where text adds no where clause, so every row is read.
            return " from " + Table + (string.IsNullOrWhiteSpace(strWhere) ? "" : " where " + strWhere);
        }

        private string Order(string orderby)
        {
            // With no order text, rows sort by Key descending.
            return " order by " + (string.IsNullOrWhiteSpace(orderby) ? Key + " desc" : orderby);
        }

        protected static DataSet Set(DataTable dt)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ds;
        }

        public DataSet GetList(string strWhere)
        {
            return Set(MySQLHelper.Query("select *" + From(strWhere)));
        }

        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Top of zero or less adds no limit, so every matching row comes back; @top is still
            // passed but is then unused.
            return Set(MySQLHelper.Query("select *" + From(strWhere) + Order(filedOrder) + (Top > 0 ? " limit @top" : ""), MySQLHelper.P("@top", Top)));
        }

        public int GetRecordCount(string strWhere)
        {
            return Convert.ToInt32(MySQLHelper.Scalar("select count(*)" + From(strWhere)));
        }

        /// <summary>Rows startIndex to endIndex (1-based, both included).</summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // A start below 1 counts as 1. For example, startIndex 11 and endIndex 20 give limit
            // 10 offset 10, and an end before the start gives limit 0.
            int from = Math.Max(startIndex, 1);
            return Set(MySQLHelper.Query("select *" + From(strWhere) + Order(orderby)
                + " limit @n offset @o", MySQLHelper.P("@n", Math.Max(endIndex - from + 1, 0)), MySQLHelper.P("@o", from - 1)));
        }

        /// <summary>" and alias.col=@col" for each non-empty string member of the filter model.</summary>
        internal static string Filter(object model, string alias, List<MySqlParameter> ps)
        {
            string sql = "";
            if (model == null) return sql;
            foreach (PropertyInfo p in model.GetType().GetProperties())
            {
                // Only non-empty string members filter; numbers and dates are skipped. The @f_
                // prefix keeps these parameter names apart from the caller's.
                if (p.PropertyType != typeof(string) || string.IsNullOrEmpty((string)p.GetValue(model))) continue;
                sql += " and " + alias + "." + p.Name + "=@f_" + p.Name;
                ps.Add(MySQLHelper.P("@f_" + p.Name, p.GetValue(model)));
            }
            return sql;
        }

        /// <summary>
        /// Adds the rows (storage_id, products_id, quantity, price) that select gives to the stock; with setPrice their
        /// price becomes the unit cost.
        /// </summary>
        internal static int AddStock(MySqlSession s, string select, bool setPrice, params MySqlParameter[] ps)
        {
            // A row that hits an existing unique key adds its quantity to the stock held. The
            // price is overwritten only when setPrice is true.
            return s.Execute("insert into tbl_stocksdetail (storage_id, products_id, stocksdetail_Number, stocksdetail_Price) "
                + select + " on duplicate key update stocksdetail_Number=stocksdetail_Number+values(stocksdetail_Number)"
                + (setPrice ? ", stocksdetail_Price=values(stocksdetail_Price)" : ""), ps);
        }

        internal static string NewId(string prefix)
        {
            // The id is the prefix, then local time to the millisecond, then a random number from
            // 100 to 998.
            return prefix + DateTime.Now.ToString("yyyyMMddHHmmssfff") + new Random().Next(100, 999);
        }
    }
}
