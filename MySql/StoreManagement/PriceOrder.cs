/*
 * Handles one kind of store price adjustment order, set by an entity name and the price column it
 * writes. The header, key and line table names are derived from the entity. Save, Audit, Delete
 * and List go through StoreOrder, and Apply is passed as the audit effect, so when an order moves
 * from 0 to 1 (in Save with spTag "10" or in Audit) the same transaction copies each line's
 * NewPrice into tbl_StoresProductPrice.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Model.ProductsComm;

namespace MySql.StoreManagement
{
    /// <summary>
    /// A store price adjustment order (tbl_Stores&lt;entity&gt; and its _Product lines); its audit writes each
    /// line's NewPrice into the store's price column of tbl_StoresProductPrice.
    /// </summary>
    internal sealed class PriceOrder
    {
        private readonly string entity, table, key, lines, price;

        /// <summary>
        /// E.g. entity "Foo" gives tbl_StoresFoo, key Foo_id and lines tbl_StoresFoo_Product;
        /// entity and priceColumn are spliced into SQL text.
        /// </summary>
        public PriceOrder(string entity, string priceColumn)
        {
            this.entity = entity;
            table = "tbl_Stores" + entity;
            key = entity + "_id";
            lines = table + "_Product";
            price = priceColumn;
        }

        private string LineSql
        {
            get
            {
                // Prices come from the current store price row, falling back to the product's
                // through StorePrices, not from the time of the order.
                return "select l.*, h.OrderStatus, p.products_encode, p.products_name, p.products_Unit, " + StoreOrder.StorePrices + " from " + lines
                    + " l join " + table + " h on h." + key + "=l." + key + " join tbl_products p on p.products_id=l.products_id "
                    + "left join tbl_StoresProductPrice sp on sp.TissueID=l.TissueID and sp.products_id=l.products_id where 1=1";
            }
        }

        /// <summary>The lines for the stores under OperTissueID, with their prices now.</summary>
        public DataTable Lines(string id, string operTissueID) =>
            MySQLHelper.Query(LineSql + " and l." + key + "=@id and l.TissueID like concat(ifnull(@t,''),'%') order by l." + entity + "_Product_id",
                MySQLHelper.P("@id", id), MySQLHelper.P("@t", operTissueID));

        /// <summary>
        /// New orders get ids with prefix "AP"; the result is the id, or "0" when the order is
        /// already audited or stopped.
        /// </summary>
        public string Save(object head, IEnumerable productLines, string spTag) => StoreOrder.Save(table, key, head, lines, productLines, spTag, "AP", Apply);

        public string Audit(object head) => StoreOrder.Audit(table, key, head, Apply);

        private void Apply(MySqlSession s, string id)
        {
            // The upsert per store and product changes only the configured price column on
            // existing rows, and new rows get only that column.
            s.Execute("insert into tbl_StoresProductPrice (TissueID, products_id, " + price + ") select TissueID, products_id, NewPrice from "
                + lines + " where " + key + "=@id on duplicate key update " + price + "=values(" + price + ")", MySQLHelper.P("@id", id));
        }

        /// <summary>
        /// "1" when at least one new order was deleted.
        /// </summary>
        public string Delete(string id) => StoreOrder.R(StoreOrder.Delete(table, key, id, lines) > 0);

        /// <summary>
        /// "^TissueID" matches stores whose id begins with the filter value.
        /// </summary>
        public DataTable List(object query) =>
            StoreOrder.Find("select h.*, (select count(*) from " + lines + " l where l." + key + "=h." + key + ") ProductCount from "
                + table + " h where 1=1", "h.InputTime desc", query, "h.", key, "^TissueID", "OrderStatus", "BeginDate", "EndDate");

        public DataTable ProductsQuery(object query, modProductskQuery productQuery)
        {
            List<MySqlParameter> ps = new List<MySqlParameter>();
            // Both Filter calls and the product filter share ps, so parameter names continue @f0,
            // @f1 and so on; order fields apply to the header and TissueID to the lines.
            string sql = LineSql + StoreOrder.Filter(query, ps, "h.", key, "OrderStatus", "BeginDate", "EndDate")
                + StoreOrder.Filter(query, ps, "l.", "^TissueID") + StoreOrder.ProductFilter(productQuery, ps);
            return MySQLHelper.Query(sql + " order by l.products_id, h.InputTime", ps.ToArray());
        }
    }
}
