using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Model.ProductsComm;
using SYS.Model.WholesaleSalesMsg;

namespace MySql.WholesaleSalesMsg
{
    /// <summary>
    /// One kind of wholesale document (header table, line table, key): save, delete, audit, lists and lines;
    /// and the product SQL that the pickers share.
    /// </summary>
    internal sealed class WholesaleDoc
    {
        internal static readonly WholesaleDoc Pricing = new WholesaleDoc("WholesaleSalesPricing", "WholesaleSalesPricing_Products", typeof(modWholesaleSalesPricing), "WP");
        internal static readonly WholesaleDoc Order = new WholesaleDoc("WholesaleSalesOrder", "WholesaleSalesOrder_product", typeof(modWholesaleSalesOrder), "WO");
        internal static readonly WholesaleDoc Confirm = new WholesaleDoc("WholesaleSalesConfirmOrder", "WholesaleSalesConfirmOrder_products", typeof(modWholesaleSalesConfirmOrder), "WC");
        internal static readonly WholesaleDoc Returns = new WholesaleDoc("WholesaleSalesReturnsBatch", "WholesaleSalesReturns_products", typeof(modWholesaleSalesReturnsBatch), "WR");

        internal const string ProductCols = "p.products_encode products_code, p.products_name, p.products_spec specmode, "
            + "p.products_Unit reckoningunitname, p.products_stockPrice Newinprice";

        /// <summary>The price of the latest audited sheet of @month, else the product's wholesale price.</summary>
        private const string MonthPrice = "coalesce((select pl.wholesaleprice from tbl_WholesaleSalesPricing_Products pl "
            + "join tbl_WholesaleSalesPricing ph on ph.WholesaleSalesPricing_id=pl.WholesaleSalesPricing_id where ph.OrderStatus='1' "
            + "and ph.PriceMonth=@month and pl.products_id=p.products_id order by ph.AuditTime desc, ph.WholesaleSalesPricing_id desc limit 1), "
            + "p.products_wholesalePrice) wholesaleprice";

        internal readonly string Head, Line, Key;
        private readonly Type model;
        private readonly string prefix;
        private readonly bool sale;

        private WholesaleDoc(string entity, string line, Type model, string prefix)
        {
            Head = "tbl_" + entity; Line = "tbl_" + line; Key = entity + "_id";
            this.model = model; this.prefix = prefix; sale = model.GetProperty("storage_id") != null;
        }

        private static MySqlParameter Id(string id) { return MySQLHelper.P("@id", id); }

        /// <summary>
        /// Header and lines in one transaction; a new document must not exist yet, a modified one must exist
        /// and still be unaudited (isNew null: either). Returns ok, or the id when ok is null; "0" on failure.
        /// </summary>
        internal string Save(object head, IEnumerable lines, bool? isNew, string ok)
        {
            PropertyInfo key = model.GetProperty(Key);
            string id = (string)key.GetValue(head);
            if (string.IsNullOrEmpty(id)) key.SetValue(head, id = prefix + DateTime.Now.ToString("yyyyMMddHHmmssfff") + new Random().Next(100, 999));
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                object status = s.Scalar("select OrderStatus from " + Head + " where " + Key + "=@id", Id(id));
                bool create = isNew ?? status == null;
                if (create ? status != null : !"0".Equals(status)) return "0";
                if (create) s.Insert(Head, head); else s.Update(Head, head, Key);
                s.Execute("delete from " + Line + " where " + Key + "=@id", Id(id));
                foreach (object line in lines ?? new object[0])
                {
                    line.GetType().GetProperty(Key).SetValue(line, id);
                    s.Insert(Line, line);
                }
                if (sale) s.Execute("update " + Head + " set OrderMoney=(select ifnull(sum(products_Money),0) from " + Line
                    + " where " + Key + "=@id) where " + Key + "=@id", Id(id));
                s.Commit();
            }
            return ok ?? id;
        }

        /// <summary>Removes an unaudited document with its lines: ok, or "0".</summary>
        internal string Delete(string id, string ok)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                if (s.Execute("delete from " + Head + " where " + Key + "=@id and OrderStatus='0'", Id(id)) == 0) return "0";
                s.Execute("delete from " + Line + " where " + Key + "=@id", Id(id));
                s.Commit();
            }
            return ok;
        }

        /// <summary>Sets status '1', auditor and time, then runs goods (the stock move) in the same transaction: "1", or "0" with nothing changed (also when goods gives false).</summary>
        internal string Audit(object head, Func<MySqlSession, MySqlParameter, bool> goods = null)
        {
            MySqlParameter id = Id((string)model.GetProperty(Key).GetValue(head));
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                if (s.Execute("update " + Head + " set OrderStatus='1', Auditor=@who, AuditTime=now() where " + Key + "=@id and OrderStatus='0'",
                    id, MySQLHelper.P("@who", model.GetProperty("Auditor").GetValue(head))) == 0) return "0";
                if (goods != null && !goods(s, id)) return "0";
                s.Commit();
            }
            return "1";
        }

        /// <summary>Headers, newest first, filtered by HeadWhere.</summary>
        internal DataTable List(object q, string where = "")
        {
            List<MySqlParameter> ps = new List<MySqlParameter>();
            return MySQLHelper.Query("select h.*" + (sale ? ", c.customers_name from " + Head + " h left join tbl_customers c on c.customers_id=h.customers_id"
                : " from " + Head + " h") + " where 1=1" + where + HeadWhere(q, ps) + " order by h.InputTime desc, h." + Key + " desc", ps.ToArray());
        }

        /// <summary>" and ..." for the query's members that are header columns (alias h); BeginDate/EndDate bound InputTime.</summary>
        internal string HeadWhere(object q, List<MySqlParameter> ps)
        {
            string sql = "";
            foreach (PropertyInfo p in q == null ? new PropertyInfo[0] : q.GetType().GetProperties())
            {
                object v = p.GetValue(q);
                string cond = p.Name == "BeginDate" ? "h.InputTime>=@BeginDate" : p.Name == "EndDate" ? "h.InputTime<date_add(@EndDate, interval 1 day)"
                    : model.GetProperty(p.Name) != null ? "h." + p.Name + "=@" + p.Name : null;
                if (v == null || "".Equals(v) || cond == null) continue;
                sql += " and " + cond;
                ps.Add(MySQLHelper.P("@" + p.Name, v));
            }
            return sql;
        }

        /// <summary>A document's lines with product data; sale documents add the month's wholesale price and the stock of
        /// the given warehouse (else the document's). A non-empty tissue must be the document's.</summary>
        internal DataTable Lines(string id, string tissue, string storage = null, string month = null)
        {
            return MySQLHelper.Query("select l.*, " + ProductCols + (sale ? ", " + MonthPrice + ", ifnull(d.stocksdetail_Number,0) stocksdetail_Number" : "")
                + " from " + Line + " l join " + Head + " h on h." + Key + "=l." + Key + " join tbl_products p on p.products_id=l.products_id"
                + (sale ? " left join tbl_stocksdetail d on d.products_id=l.products_id and d.storage_id=if(ifnull(@storage,'')='', h.storage_id, @storage)" : "")
                + " where l." + Key + "=@id and (ifnull(@tissue,'')='' or h.TissueID=@tissue) order by l.products_id",
                Id(id), MySQLHelper.P("@tissue", tissue), MySQLHelper.P("@storage", storage), MySQLHelper.P("@month", month));
        }

        /// <summary>Products offered by the pickers at the month's wholesale price, with the stock of the query's warehouse.</summary>
        internal static DataTable Picker(modProductskQuery q, string month)
        {
            List<MySqlParameter> ps = new List<MySqlParameter> { MySQLHelper.P("@month", month), MySQLHelper.P("@storage", q?.storage_id) };
            return MySQLHelper.Query("select p.products_id, " + ProductCols + ", " + MonthPrice + ", ifnull(d.stocksdetail_Number,0) stocksdetail_Number "
                + "from tbl_products p left join tbl_stocksdetail d on d.products_id=p.products_id and d.storage_id=@storage"
                + ProductWhere(q, ps) + " order by p.products_id", ps.ToArray());
        }

        /// <summary>Products sold on audited confirmations (to the customer when given) with quantity and last price,
        /// and the customer's account (confirmed less returned money) against its credit.</summary>
        internal static DataTable SalesHistory(string customer, modProductskQuery q)
        {
            const string account = "((select ifnull(sum(OrderMoney),0) from tbl_WholesaleSalesConfirmOrder where customers_id=@cust and OrderStatus='1')"
                + " - (select ifnull(sum(OrderMoney),0) from tbl_WholesaleSalesReturnsBatch where customers_id=@cust and OrderStatus='1'))";
            List<MySqlParameter> ps = new List<MySqlParameter> { MySQLHelper.P("@cust", string.IsNullOrEmpty(customer) ? null : customer) };
            return MySQLHelper.Query("select p.products_id, " + ProductCols + ", sum(l.products_Number) SalesNumber, max(l.products_Price) products_Price, "
                + "c.customers_id, c.customers_name, c.customers_CreditMoney, " + account + " AccountMoney, c.customers_CreditMoney - " + account
                + " CreditBalance from tbl_WholesaleSalesConfirmOrder_products l join tbl_WholesaleSalesConfirmOrder h on "
                + "h.WholesaleSalesConfirmOrder_id=l.WholesaleSalesConfirmOrder_id join tbl_products p on p.products_id=l.products_id "
                + "left join tbl_customers c on c.customers_id=@cust" + ProductWhere(q, ps)
                + " and h.OrderStatus='1' and (@cust is null or h.customers_id=@cust) group by p.products_id order by p.products_id", ps.ToArray());
        }

        /// <summary>Where-clause of the shared product filter (alias p); an empty member does not filter.</summary>
        internal static string ProductWhere(modProductskQuery q, List<MySqlParameter> ps)
        {
            string w = " where p.IsDeleted='0'";
            if (q == null) return w;
            return w + Cond(ps, "p.products_id=", q.products_id) + Cond(ps, "p.products_encode like ", q.products_encode, "%{0}%")
                + Cond(ps, "p.products_name like ", q.products_name, "%{0}%") + Cond(ps, "p.ProductBrand_id=", q.ProductBrand_id)
                + Cond(ps, "p.cargoclass_id like ", q.cargoclass_id, "{0}%") + Cond(ps, "p.manufacturers_id=", q.manufacturers_id);
        }

        private static string Cond(List<MySqlParameter> ps, string expr, string value, string format = "{0}")
        {
            if (string.IsNullOrEmpty(value)) return "";
            string name = "@f" + ps.Count;
            ps.Add(MySQLHelper.P(name, string.Format(format, value)));
            return " and " + expr + name;
        }
    }
}
