/*
 * Keeps a store's exchange orders, with a header in T and product lines in L linked by K, and
 * records what each retail sale actually took. Saving, auditing, deleting, stopping and order
 * lookup are passed to the shared StoreOrder helpers with these table names. The Sales fragment
 * links a store's sales to every audited order whose period covers the sale's date and whose
 * FullMoney the sale reaches. At the counter a sale is picked from
 * GetStoresActualRedemption_SaleOrderDataList, then its remaining allowance comes from
 * GetStoresActualRedemption_ProductforchangeDataList, and the chosen lines are saved by
 * AddSaveStoresActualRedemption_Product.
 */
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.StoreManagement;
using SYS.Model.ProductsComm;
using SYS.Model.StoreManagement;
using SYS.Model.StoreRetailManagement;

namespace MySql.StoreManagement
{
    /// <summary>
    /// Exchange orders: during the period a retail sale of at least FullMoney in the store may take the order's
    /// products at their exchange price, up to their number; the exchanged products leave the sale's warehouse.
    /// </summary>
    public class dacmyStoresRedemption : iStoresRedemption
    {
        /// <summary>
        /// T and L are the header and line tables, and K is the key that ties each line to its
        /// header. In Sales, date(o.InputTime) drops the time, so a sale made on EndDate still
        /// counts. A FullMoney of 100 admits a RealMoney of 100 but not one of 99.99. A sale
        /// matches once per applying order, so it can appear on several rows.
        /// </summary>
        private const string T = "tbl_StoresRedemption", K = "StoresRedemption_id", L = "tbl_StoresRedemption_Product";

        /// <summary>Sales of the store that a running audited exchange order (r) applies to.</summary>
        private const string Sales = " from tbl_PosRetailMainOrder o join " + T + " r on r.TissueID=o.TissueID and r.OrderStatus='1' and "
            + "date(o.InputTime) between r.BeginDate and r.EndDate and o.RealMoney>=r.FullMoney ";

        /// <summary>
        /// The product picker for an order's lines uses the shared product query with the caller's
        /// filters.
        /// </summary>
        public DataTable GetStoresActualRedemptionProductsDataList(modProductskQuery spProductsQuery) => StoreOrder.Products(spProductsQuery);

        /// <summary>
        /// Gives one order's lines with each product's code, name and unit, in line-id order;
        /// GetStoresRedemption_ShowProductDataList returns the same rows.
        /// </summary>
        public DataTable GetModifyAuditStoresActualRedemption_ProductsDataList(string spStoresRedemption_id) =>
            MySQLHelper.Query("select l.*, p.products_encode, p.products_name, p.products_Unit from " + L + " l join tbl_products p on "
                + "p.products_id=l.products_id where l." + K + "=@id order by l.StoresRedemption_Product_id", MySQLHelper.P("@id", spStoresRedemption_id));

        /// <summary>spTag "0" saves, "10" saves and audits. The order id, or "0".</summary>
        public string AddModifySaveStoresActualRedemption(modStoresRedemption spMainOrder, IList<modStoresRedemption_Product> spProductList, string spTag) =>
            StoreOrder.Save(T, K, spMainOrder, L, spProductList, spTag, "RD");

        /// <summary>
        /// Auditing goes through StoreOrder.Audit with this order's header table and key.
        /// </summary>
        public string AuditSaveStoresActualRedemption(modStoresRedemption spMainOrder) => StoreOrder.Audit(T, K, spMainOrder);

        /// <summary>
        /// The line table is passed as well, so the delete covers the order's lines. R turns "more
        /// than zero rows" into the string result.
        /// </summary>
        public string DeleteSaveStoresActualRedemption(string spStoresRedemption_id) => StoreOrder.R(StoreOrder.Delete(T, K, spStoresRedemption_id, L) > 0);

        /// <summary>
        /// Stopping goes through StoreOrder.Stop with the same header table and key.
        /// </summary>
        public string StopSaveStoresRedemption(modStoresRedemption spMainOrder) => StoreOrder.Stop(T, K, spMainOrder);

        /// <summary>
        /// Searches headers only, using the listed columns with the h. prefix, newest input first.
        /// </summary>
        public DataTable GetStoresRedemptionDataList(modStoresRedemption spOrderQuery) =>
            StoreOrder.Find("select h.* from " + T + " h where 1=1", "h.InputTime desc", spOrderQuery, "h.", K, "^TissueID", "~RedemptionName", "OrderStatus");

        /// <summary>
        /// Viewing an order's lines uses the same query as editing and auditing them.
        /// </summary>
        public DataTable GetStoresRedemption_ShowProductDataList(string spStoresRedemption_id) =>
            GetModifyAuditStoresActualRedemption_ProductsDataList(spStoresRedemption_id);

        /// <summary>
        /// Returns one row per order line, carrying its header's store, name, threshold, period and
        /// status.
        /// </summary>
        public DataTable GetStoresRedemptionProductQueryDataList(modStoresRedemptionQuery spOrderQuery, modProductskQuery spProductsQuery)
        {
            // Both the order filter and the product filter add their parameters to this list, so
            // it must be complete before Query runs.
            List<MySqlParameter> ps = new List<MySqlParameter>();
            // The inner joins drop any line whose header or product row is missing.
            string sql = "select " + StoreOrder.Id("h." + K) + ", h.TissueID, h.RedemptionName, h.FullMoney, h.BeginDate, h.EndDate, h.OrderStatus, l.products_id, p.products_encode, "
                + "p.products_name, l.StoresRedemption_Product_id, l.RedemptionPrice, l.RedemptionNumber from " + L + " l join " + T + " h on h." + K + "=l." + K
                + " join tbl_products p on p.products_id=l.products_id where 1=1";
            // Rows are ordered newest order first, then by product within each order.
            return MySQLHelper.Query(sql + StoreOrder.Filter(spOrderQuery, ps, "h.", K, "^TissueID", "OrderStatus", "BeginDate", "EndDate")
                + StoreOrder.ProductFilter(spProductsQuery, ps) + " order by h.InputTime desc, l.products_id", ps.ToArray());
        }

        /// <summary>The store's sales that may take an exchange (dates bound the sale time).</summary>
        public DataTable GetStoresActualRedemption_SaleOrderDataList(modStoresRedemptionQuery spActualQuery) =>
            StoreOrder.Find("select distinct o.*, m.MemberName" + Sales + "left join tbl_MembershipInfo m on m.MembershipInfo_id=o.MembershipInfo_id "
                + "where o.IsDeleted='0'", "o.InputTime desc", spActualQuery, "o.", "PosRetailMainOrder_id", "^TissueID", "BeginDate", "EndDate");

        /// <summary>The products a sale may still take: each applying order's lines less what the sale has taken.</summary>
        public DataTable GetStoresActualRedemption_ProductforchangeDataList(modStoresRedemptionQuery spActualQuery) =>
            StoreOrder.Find("select " + StoreOrder.Id("o.PosRetailMainOrder_id") + ", o.storage_id, " + StoreOrder.Id("r." + K) + ", r.RedemptionName, l.StoresRedemption_Product_id, l.products_id, p.products_name, p.products_Unit, "
                + "l.RedemptionPrice, l.RedemptionNumber, l.RedemptionNumber-ifnull((select sum(a.products_Number) from tbl_StoresActualRedemption_Product a "
                + "where a.PosRetailMainOrder_id=o.PosRetailMainOrder_id and a." + K + "=r." + K + " and a.products_id=l.products_id),0) CanNumber"
                + Sales + "join " + L + " l on l." + K + "=r." + K + " join tbl_products p on p.products_id=l.products_id where o.IsDeleted='0'",
                "r." + K + ", l.products_id", spActualQuery, "o.", "PosRetailMainOrder_id", "^TissueID");

        /// <summary>Saves the exchanged products and takes them out of the sale's warehouse, in one transaction.</summary>
        public string AddSaveStoresActualRedemption_Product(IList<modStoresActualRedemption_Product> spProductList)
        {
            // Commit comes only after the loop, so an exception on any line skips it for the whole
            // batch.
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // An empty list writes nothing and still returns "1".
                foreach (modStoresActualRedemption_Product line in spProductList)
                {
                    // The exchanged line is stored before the stock change that it accounts for.
                    s.Insert("tbl_StoresActualRedemption_Product", line);
                    // Stock is taken from the warehouse of the sale named on the line. If no stock
                    // row matches the key, one is inserted at minus the number, so exchanging 3
                    // with no row gives -3. If a row exists it is lowered, so 10 becomes 7. A null
                    // number counts as 0. If the sale id matches no sale, the select yields no row
                    // and the stock stays as it is.
                    s.Execute("insert into tbl_stocksdetail (storage_id, products_id, stocksdetail_Number) select storage_id, @p, -@n from tbl_PosRetailMainOrder "
                        + "where PosRetailMainOrder_id=@o on duplicate key update stocksdetail_Number=stocksdetail_Number-@n",
                        MySQLHelper.P("@p", line.products_id), MySQLHelper.P("@n", line.products_Number ?? 0), MySQLHelper.P("@o", line.PosRetailMainOrder_id));
                }
                // Makes the lines and the stock changes permanent together.
                s.Commit();
                // "1" only ever comes back after a successful commit.
                return "1";
            }
        }
    }
}
