/*
 * One header table holds every promotion, and its lines sit in one of four line tables chosen by
 * OnSaleActiveType. The types map drives the SQL for each type: Save picks the line table to
 * write, Detail joins the lines to their master table for names, and Picker lists master rows with
 * the discount an order already gives them. Audit, stop and delete work on the header through
 * StoreOrder.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.StoreManagement;
using SYS.Model.ProductsComm;
using SYS.Model.StoreManagement;

namespace MySql.StoreManagement
{
    /// <summary>
    /// Promotion orders of a store for a period, by active type: 042001 products at a price, 042002 categories,
    /// 042003 brands, 042004 main suppliers at a discount rate.
    /// </summary>
    public class dacmyStoresProductsOnSale : iStoresProductsOnSale
    {
        private const string T = "tbl_StoresProductsOnSale", K = "StoresProductsOnSale_id";

        /// <summary>Active type: line table suffix, line column, its master table and name column.</summary>
        private static readonly Dictionary<string, string[]> types = new Dictionary<string, string[]>
        {
            { "042001", new[] { "_Products", "products_id", "tbl_products", "products_name" } },
            { "042002", new[] { "_Categories", "cargoclass_id", "tbl_cargoclass", "cargoclass_name" } },
            { "042003", new[] { "_ProductBrand", "ProductBrand_id", "tbl_ProductBrand", "ProductBrand_name" } },
            { "042004", new[] { "_MainSuppliers", "manufacturers_id", "tbl_manufacturers", "manufacturers_name" } }
        };

        /// <summary>
        /// The type is set on the header before saving, so the header names the line table its
        /// lines go to; "042002", for example, writes to tbl_StoresProductsOnSale_Categories. A
        /// type missing from the map throws KeyNotFoundException.
        /// </summary>
        private static string Save(modStoresProductsOnSale order, IEnumerable lines, string type, string spTag)
        {
            order.OnSaleActiveType = type;
            return StoreOrder.Save(T, K, order, T + types[type][0], lines, spTag, "OS");
        }

        /// <summary>The order's lines of its type (or the type given) with their names, for stores under OperTissueID.</summary>
        private static DataTable Detail(string id, string type, string operTissueID)
        {
            // With no type given, the stored header's type is read; an unknown id yields null.
            if (string.IsNullOrEmpty(type)) type = MySQLHelper.Scalar("select OnSaleActiveType from " + T + " where " + K + "=@id", MySQLHelper.P("@id", id))?.ToString();
            // A null type or one missing from the map gives an empty table instead of an error.
            if (type == null || !types.ContainsKey(type)) return new DataTable();
            string[] t = types[type];
            // The TissueID test is a prefix match: a null OperTissueID matches every store, and
            // "01" matches "01" and "0105" but not "1001". Lines come back ordered by their key
            // column.
            return MySQLHelper.Query("select l.*, n." + t[3] + ", h.TissueID, h.BeginDate, h.EndDate, h.OrderStatus from " + T + t[0] + " l join " + T
                + " h on h." + K + "=l." + K + " left join " + t[2] + " n on n." + t[1] + "=l." + t[1] + " where l." + K
                + "=@id and h.TissueID like concat(ifnull(@t,''),'%') order by l." + t[1], MySQLHelper.P("@id", id), MySQLHelper.P("@t", operTissueID));
        }

        /// <summary>Categories, brands or suppliers to pick, with the rate the order gives each.</summary>
        private static DataTable Picker(string type, modStoresProductsOnSale_EditQuery q)
        {
            string[] t = types[type];
            // Only the category picker passes its column to Filter with the "^" mark; the other
            // types pass the bare column.
            string spec = type == "042002" ? "^" + t[1] : t[1];
            // A null query gives a null @id, and l.K=null is never true in SQL, so every DisCount
            // comes back null while all undeleted master rows are still listed.
            List<MySqlParameter> ps = new List<MySqlParameter> { MySQLHelper.P("@id", q?.StoresProductsOnSale_id) };
            // The left join keeps master rows that the order does not include; their DisCount
            // stays null.
            string sql = "select n." + t[1] + ", n." + t[3] + ", l.DisCount from " + t[2] + " n left join " + T + t[0] + " l on l." + t[1]
                + "=n." + t[1] + " and l." + K + "=@id where n.IsDeleted='0'";
            return MySQLHelper.Query(sql + StoreOrder.Filter(q, ps, "n.", spec) + " order by n." + t[1], ps.ToArray());
        }

        public DataTable GetStoresProductsOnSaleProductsDataList(modProductskQuery spProductsQuery) => StoreOrder.Products(spProductsQuery);

        public DataTable GetModifyAuditStoresProductsOnSaleDataList(string StoresProductsOnSale_id, string OperTissueID, string spOnSaleActiveType) =>
            Detail(StoresProductsOnSale_id, spOnSaleActiveType, OperTissueID);

        public string AddModifySaveStoresProductsOnSale_Products(modStoresProductsOnSale spOnSaleOrder, IList<modStoresProductsOnSale_Products> spProductList, string spTag) =>
            Save(spOnSaleOrder, spProductList, "042001", spTag);

        public DataTable GetStoresProductsOnSaleDataList(modStoresProductsOnSale spOrderQuery) =>
            StoreOrder.Find("select h.*, d.dataName OnSaleActiveTypeName from " + T + " h left join tbl_datadictionary d on d.dataTypeNo='042' "
                + "and d.dataValue=h.OnSaleActiveType where 1=1", "h.InputTime desc", spOrderQuery, "h.", K, "^TissueID", "OnSaleActiveType", "OrderStatus");

        public DataTable GetStoresProductsOnSale_CategoriesDataList(modStoresProductsOnSale_EditQuery spCategoriesQuery) => Picker("042002", spCategoriesQuery);

        public string AddModifySaveStoresProductsOnSale_Categories(modStoresProductsOnSale spOnSaleOrder, IList<modStoresProductsOnSale_Categories> spCategoriesList, string spTag) =>
            Save(spOnSaleOrder, spCategoriesList, "042002", spTag);

        public DataTable GetStoresProductsOnSale_ProductBrandDataList(modStoresProductsOnSale_EditQuery spBrandQuery) => Picker("042003", spBrandQuery);

        public string AddModifySaveStoresProductsOnSale_ProductBrand(modStoresProductsOnSale spOnSaleOrder, IList<modStoresProductsOnSale_ProductBrand> spProductBrandList, string spTag) =>
            Save(spOnSaleOrder, spProductBrandList, "042003", spTag);

        public DataTable GetStoresProductsOnSale_MainSuppliersDataList(modStoresProductsOnSale_EditQuery spMainSuppliersQuery) =>
            Picker("042004", spMainSuppliersQuery);

        public string AddModifySaveStoresProductsOnSale_MainSuppliers(modStoresProductsOnSale spOnSaleOrder, IList<modStoresProductsOnSale_MainSuppliers> spMainSuppliersList, string spTag) =>
            Save(spOnSaleOrder, spMainSuppliersList, "042004", spTag);

        public string AuditSaveStoresProductsOnSale(modStoresProductsOnSale spOnSaleOrder) => StoreOrder.Audit(T, K, spOnSaleOrder);

        public string DeleteSaveStoresProductsOnSaleDataList(string spStoresProductsOnSale_id, string spOnSaleActiveType) =>
            StoreOrder.R(StoreOrder.Delete(T, K, spStoresProductsOnSale_id, T + "_Products", T + "_Categories", T + "_ProductBrand", T + "_MainSuppliers") > 0);

        public string StopSaveStoresProductsOnSale(modStoresProductsOnSale spOnSaleOrder) => StoreOrder.Stop(T, K, spOnSaleOrder);

        public DataTable GetStoresProductsOnSale_AllTypeDetailDataList(string spStoresProductsOnSale_id, string spOnSaleActiveType, string OperTissueID) =>
            Detail(spStoresProductsOnSale_id, spOnSaleActiveType, OperTissueID);
    }
}
