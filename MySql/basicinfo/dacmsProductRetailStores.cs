/*
 * Stores retail-price adjustment orders as a header in tbl_ProductRetailStoresAadjust with product
 * lines in tbl_ProductRetailStoresAadjust_Product. Add and Update each run in one transaction:
 * they write the header first and then call Lines, which deletes the order's lines and inserts the
 * given list, so the stored lines follow the last list saved. The queries go through Dac.Page,
 * which filters on the non-empty members of the query models and shares the product columns of
 * Product.
 */
using System.Collections.Generic;
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Model.ProductsComm;

namespace MySql.basicinfo
{
    /// <summary>Store retail-price adjustment orders on MariaDB (the name is the one src/ asks for); AadjustStatus '0' new, '1' audited.</summary>
    public class dacmsProductRetailStores : iProductRetailStores
    {
        /// <summary>
        /// These product columns are shared by the product, line, stock and history queries, and
        /// each query that uses them must give tbl_products the alias p.
        /// </summary>
        private const string Product = "p.products_encode, p.products_name, p.products_Unit, p.products_retailPrice";

        public DataTable GetProducts_List(modProductskQuery spProductsQuery)
        {
            // Filters on the product members listed by Dac.Products: products_name matches in part
            // and the others match exactly.
            return Dac.Page("select p.products_id, " + Product + ", p.products_membersPrice from tbl_products p where p.IsDeleted='0'", "p.products_id", spProductsQuery, null, Dac.Products());
        }

        /// <summary>Saves the order with its lines and gives its new id.</summary>
        public int Add(modProductRetailStoresAadjust model, List<modProductRetailStoresAadjust_Product> modelNodeList)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // The header goes in first so that its new id exists. The id is written back into
                // the model, where Lines and the caller read it.
                model.ProductRetailStoresAadjust_id = Dac.InsertId(s, "tbl_ProductRetailStoresAadjust", model);
                Lines(s, model, modelNodeList);
                // Commit is reached only after the header and every line are written.
                s.Commit();
                return model.ProductRetailStoresAadjust_id.Value;
            }
        }

        public DataTable GetList(modProductRetailStoresAadjust model)
        {
            // Filters exactly on order id, store and status. TissueName stays null when no agency
            // row matches.
            return Dac.Page("select h.*, t.TissueName from tbl_ProductRetailStoresAadjust h left join tbl_TissueAgency t on t.TissueID=h.TissueID where 1=1",
                "h.ProductRetailStoresAadjust_id desc", model, null, "h.ProductRetailStoresAadjust_id", "h.TissueID", "h.AadjustStatus");
        }

        /// <summary>Saves the order's header and replaces its lines; 0 (no lines written) when there is no such header.</summary>
        public int Update(modProductRetailStoresAadjust model, List<modProductRetailStoresAadjust_Product> modelNodeList)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // When the header update reports no row, the lines are left alone and Commit is
                // never called.
                if (s.Update("tbl_ProductRetailStoresAadjust", model, "ProductRetailStoresAadjust_id") == 0) return 0;
                Lines(s, model, modelNodeList);
                s.Commit();
                return 1;
            }
        }

        private static void Lines(MySqlSession s, modProductRetailStoresAadjust model, List<modProductRetailStoresAadjust_Product> list)
        {
            // Deleting first turns the save into a replacement. Lines left out of the list
            // disappear, and a null or empty list leaves the order with no lines.
            s.Execute("delete from tbl_ProductRetailStoresAadjust_Product where ProductRetailStoresAadjust_id=@id", Dac.P("@id", model.ProductRetailStoresAadjust_id));
            foreach (modProductRetailStoresAadjust_Product line in list ?? new List<modProductRetailStoresAadjust_Product>())
            {
                // The old rows of these lines were just deleted, so each line takes the header id
                // and its earlier AadjustProduct_id is cleared rather than reused.
                line.ProductRetailStoresAadjust_id = model.ProductRetailStoresAadjust_id;
                line.AadjustProduct_id = null;
                s.Insert("tbl_ProductRetailStoresAadjust_Product", line);
            }
        }

        /// <summary>Audits (AadjustStatus "1") or unaudits ("0") the order, recording the model's Auditor and the time.</summary>
        public int Audit(modProductRetailStoresAadjust model)
        {
            // The status is written as given, so one call both audits and unaudits; AuditTime
            // becomes the database's now() in either case. An unknown id returns 0.
            return MySQLHelper.Execute("update tbl_ProductRetailStoresAadjust set AadjustStatus=@st, Auditor=@a, AuditTime=now() where ProductRetailStoresAadjust_id=@id",
                Dac.P("@st", model.AadjustStatus), Dac.P("@a", model.Auditor), Dac.P("@id", model.ProductRetailStoresAadjust_id));
        }

        /// <summary>Deletes the order with its lines.</summary>
        public int Delete(modProductRetailStoresAadjust model)
        {
            // The left join lets an order that has no lines still be deleted. Rows are removed for
            // good, and the count covers header and line rows together.
            return MySQLHelper.Execute("delete h, l from tbl_ProductRetailStoresAadjust h left join tbl_ProductRetailStoresAadjust_Product l "
                + "on l.ProductRetailStoresAadjust_id=h.ProductRetailStoresAadjust_id where h.ProductRetailStoresAadjust_id=@id",
                Dac.P("@id", model.ProductRetailStoresAadjust_id));
        }

        /// <summary>The lines of the order with their products.</summary>
        public DataTable GetBatchInfoList(modProductRetailStoresAadjust model)
        {
            // Only the order id filters, so a model without an id returns the lines of every
            // order. The inner join drops lines whose product row is missing.
            return Dac.Page("select l.*, " + Product + " from tbl_ProductRetailStoresAadjust_Product l join tbl_products p on p.products_id=l.products_id where 1=1",
                "l.AadjustProduct_id", model, null, "l.ProductRetailStoresAadjust_id");
        }

        /// <summary>The stock of the products in the warehouses, lowest first.</summary>
        public DataTable GetQueryProductList(modProductskQuery spProductsQuery)
        {
            // Gives one row per warehouse and product in tbl_stocksdetail, leaving out deleted
            // products. Besides the product members, storage_id and TissueID filter exactly.
            return Dac.Page("select d.storage_id, d.products_id, s.storage_name, s.TissueID, " + Product + ", d.stocksdetail_Number from tbl_stocksdetail d "
                + "join tbl_products p on p.products_id=d.products_id join tbl_storage s on s.storage_id=d.storage_id where p.IsDeleted='0'",
                "d.stocksdetail_Number, p.products_id", spProductsQuery, null, Dac.Products("d.storage_id", "s.TissueID"));
        }

        /// <summary>The prices of the products in the audited orders of the store, latest first.</summary>
        public DataTable GetStoresAadjust_ProductHistoryPriceQuery(modProductRetailStoresAadjust spmodQuery, modProductskQuery spProductsQuery)
        {
            // The two models go in as an array, and for each column the first non-empty member
            // wins, spmodQuery before spProductsQuery. Only audited headers ('1') count.
            return Dac.Page("select h.ProductRetailStoresAadjust_id, h.TissueID, h.AuditTime, l.AadjustProduct_id, l.products_id, l.products_OldPrice, l.products_NewPrice, " + Product
                + " from tbl_ProductRetailStoresAadjust h join tbl_ProductRetailStoresAadjust_Product l on l.ProductRetailStoresAadjust_id=h.ProductRetailStoresAadjust_id "
                + "join tbl_products p on p.products_id=l.products_id where h.AadjustStatus='1'", "h.AuditTime desc",
                new object[] { spmodQuery, spProductsQuery }, null, Dac.Products("h.TissueID"));
        }
    }
}
