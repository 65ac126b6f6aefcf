/*
 * Reads product master data for lists, selection trees, pickers and price lists. Products is the
 * shared select joining each product to its brand, category and supplier names; Filter appends its
 * conditions and fills the caller's parameter list. GetProductDataList and
 * GetProductsPriceSelectList both combine the two. Most other methods read one reference table's
 * rows with IsDeleted '0', some reshaped as id, pId, name rows for trees or turned into JSON or
 * options. P turns null into an empty string, which several queries treat as "no filter".
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.SysPubvar;
using SYS.Model.SysPubvar;

namespace MySql.SysPubvar
{
    /// <summary>Product master-data look-ups, product selection and price lists.</summary>
    public class CProductBaseInfo : IProductBaseInfo
    {
        /// <summary>
        /// Left joins keep products whose brand, category or supplier is missing; those name
        /// columns are then null.
        /// </summary>
        private const string Products = "select p.*, b.ProductBrand_name, c.cargoclass_name, m.manufacturers_name from tbl_products p"
            + " left join tbl_ProductBrand b on b.ProductBrand_id=p.ProductBrand_id left join tbl_cargoclass c on c.cargoclass_id=p.cargoclass_id"
            + " left join tbl_manufacturers m on m.manufacturers_id=p.manufacturers_id";

        private static DataTable Q(string sql, params MySqlParameter[] ps) { return MySQLHelper.Query(sql, ps); }
        /// <summary>
        /// Null becomes "", which the city and tag tests below read as "all".
        /// </summary>
        private static MySqlParameter P(string name, object value) { return MySQLHelper.P(name, value ?? ""); }

        /// <summary>The shared product filter as conditions on p (products) and its parameters; an empty member does not filter.</summary>
        private static string Filter(MProductsQuery q, List<MySqlParameter> ps)
        {
            q = q ?? new MProductsQuery();
            string w = " where p.IsDeleted='0'";
            // Appends a condition and its parameter together, so placeholders and parameters stay
            // in step; each filter member has its own placeholder name.
            void Add(string cond, string name, string value)
            {
                if (string.IsNullOrEmpty(value)) return;
                w += " and " + cond;
                ps.Add(P(name, value));
            }
            Add("p.products_id=@pid", "@pid", q.products_id);
            // Code and name match as substrings.
            Add("p.products_encode like concat('%',@enc,'%')", "@enc", q.products_encode);
            Add("p.products_name like concat('%',@pname,'%')", "@pname", q.products_name);
            Add("p.ProductBrand_id=@brand", "@brand", q.ProductBrand_id);
            // Matches every category id that begins with the value, e.g. "01" matches both "01"
            // and "0105".
            Add("p.cargoclass_id like concat(@cls,'%')", "@cls", q.cargoclass_id);
            Add("p.manufacturers_id=@manu", "@manu", q.manufacturers_id);
            return w;
        }

        public DataTable GetStorageDataList() { return Q("select * from tbl_storage where IsDeleted='0' order by storage_id"); }
        /// <summary>
        /// Empty name, code and city let every supplier through.
        /// </summary>
        public DataTable GetManufacturersDataList() { return GetManufacturersDataListTree("", "", ""); }
        public DataTable GetCargoclassDataList() { return Q("select * from tbl_cargoclass where IsDeleted='0' order by cargoclass_id"); }

        public string GetCargoclassSelectHtml(string Bind_ID)
        {
            return MySQLHelper.ToOptions(GetCargoclassDataList(), "cargoclass_id", "cargoclass_name", Bind_ID);
        }

        public DataTable GetProductBrandDataList() { return Q("select * from tbl_ProductBrand where IsDeleted='0' order by ProductBrand_id"); }
        public DataTable GetRateDataList() { return Q("select * from tbl_Rate where IsDeleted='0' order by Rate_id"); }
        public DataTable GetProductPropertiesDataList() { return Q("select * from tbl_ProductProperties where IsDeleted='0' order by PropertiesID"); }
        public DataTable GetUnitDataList() { return Q("select * from tbl_numunit where IsDeleted='0' order by numunit_id"); }

        /// <summary>The products of the filter with brand, category and supplier names, and the stock of the filter's warehouse.</summary>
        public DataTable GetProductDataList(MProductsQuery spMProductsQuery)
        {
            // Placeholders are named, so list order does not matter. A null query or storage id
            // binds "", which matches no stock row, so stock reads 0.
            List<MySqlParameter> ps = new List<MySqlParameter> { P("@sid", spMProductsQuery?.storage_id) };
            // The filter runs in the inner select; the outer left join adds stock for the one
            // warehouse, and coalesce gives 0 where the product has no stock row there.
            return Q("select x.*, coalesce(s.stocksdetail_Number,0) stocksdetail_Number from (" + Products + Filter(spMProductsQuery, ps)
                + ") x left join tbl_stocksdetail s on s.products_id=x.products_id and s.storage_id=@sid order by x.products_id", ps.ToArray());
        }

        /// <summary>Tree rows: id, parent id (pId) and name.</summary>
        public DataTable GetProductPropertiesDataListTree()
        {
            // Every property gets pId '0', so the tree is flat; the rate tree below is built the
            // same way.
            return Q("select PropertiesID id, '0' pId, PropertiesName name from tbl_ProductProperties where IsDeleted='0' order by PropertiesID");
        }

        public DataTable GetRateDataListTree() { return Q("select Rate_id id, '0' pId, Rate_name name, Rate_value from tbl_Rate where IsDeleted='0' order by Rate_id"); }

        /// <summary>Suppliers whose name contains M_name and code contains Q_Mname, of city Q_Tag (empty: all).</summary>
        public DataTable GetManufacturersDataListTree(string M_name, string Q_Mname, string Q_Tag)
        {
            // like with concat('%',x,'%') matches any text when x is empty, so blank name and code
            // filters pass every supplier; the @t='' test does the same for the city.
            return Q("select manufacturers_id id, '0' pId, manufacturers_name name, m.* from tbl_manufacturers m where IsDeleted='0'"
                + " and manufacturers_name like concat('%',@n,'%') and manufacturers_code like concat('%',@c,'%') and (@t='' or manufacturers_city=@t)"
                + " order by manufacturers_id", P("@n", M_name), P("@c", Q_Mname), P("@t", Q_Tag));
        }

        /// <summary>Customer areas as tree rows.</summary>
        public DataTable Getarea()
        {
            // Unlike the flat trees, areas carry their real parent id, so they nest.
            return Q("select custareaID id, custareaParentID pId, custareaName name from tbl_customersarea where IsDeleted='0' order by custareaID");
        }

        public DataTable GetUser() { return GetUser_City(""); }

        /// <summary>Users of the organisations in the city (all where empty), with the organisation.</summary>
        public DataTable GetUser_City(string City_Name)
        {
            // An empty city skips the city test. A user without an organisation has a null
            // TissueCity and is listed only in that case.
            return Q("select u.UserID, u.UserName, u.TissueID, t.TissueName, t.TissueCity from tbl_sysuser u left join tbl_TissueAgency t on t.TissueID=u.TissueID"
                + " where u.IsDeleted='0' and (@c='' or t.TissueCity=@c) order by u.UserID", P("@c", City_Name));
        }

        /// <summary>The opening data of a product: its stock and cost in each warehouse.</summary>
        public DataTable GetInitialization(string id)
        {
            return Q("select s.storage_id, w.storage_name, s.products_id, s.stocksdetail_Number, s.stocksdetail_Price from tbl_stocksdetail s"
                + " left join tbl_storage w on w.storage_id=s.storage_id where s.products_id=@id order by s.storage_id", P("@id", id));
        }

        /// <summary>JSON of the store (organisation) with its discount.</summary>
        public string GetDiscountStoresinfo(string storesID)
        {
            return MySQLHelper.ToJson(Q("select TissueID, TissueName, TissueDisCount from tbl_TissueAgency where TissueID=@id", P("@id", storesID)));
        }

        /// <summary>JSON of the customer's discount per brand.</summary>
        public string GetDiscountCustomers(string customers_id)
        {
            return MySQLHelper.ToJson(Q("select d.customers_id, d.ProductBrand_id, b.ProductBrand_name, d.DisCount from tbl_customersToProductBrandDisCount d"
                + " left join tbl_ProductBrand b on b.ProductBrand_id=d.ProductBrand_id where d.customers_id=@id order by d.ProductBrand_id", P("@id", customers_id)));
        }

        public DataTable GetCurrency(string whereSql)
        {
            // whereSql is a bare condition joined with "and"; a blank one returns all current
            // currencies.
            return Q("select * from tbl_Currency where IsDeleted='0'" + (string.IsNullOrWhiteSpace(whereSql) ? "" : " and " + whereSql) + " order by Currency_id");
        }

        /// <summary>The products of the filter with their prices, less those already chosen (spSelectID: ids, comma-separated).</summary>
        public DataTable GetProductsPriceSelectList(MProductsQuery spMProductsQuery, string spSelectID)
        {
            // Spaces and single quotes are removed from the chosen ids, e.g. "'P1', P2" becomes
            // "P1,P2", and find_in_set(...)=0 then drops those products. An empty list excludes
            // nothing.
            List<MySqlParameter> ps = new List<MySqlParameter> { P("@sel", (spSelectID ?? "").Replace(" ", "").Replace("'", "")) };
            return Q(Products + Filter(spMProductsQuery, ps) + " and find_in_set(p.products_id, @sel)=0 order by p.products_id", ps.ToArray());
        }

        public DataTable GetStorageAreaDataTable() { return Q("select * from tbl_storage_Area where IsDeleted='0' order by storageArea_ID"); }
        public DataTable GetStorageSpacesDataTable() { return Q("select * from tbl_storage_Spaces where IsDeleted='0' order by storageSpaces_ID"); }
    }
}
