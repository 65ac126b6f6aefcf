/*
 * Saves a product in tbl_products together with its unit, supplier and model rows and its opening
 * stock in one MySQL session with a transaction. It also reads those child rows back for one
 * product. Add and Update differ only in how the product row is written: each hands Save a
 * delegate that runs Insert or Update on the session. Save then replaces the child rows and
 * commits. Update first refuses a barcode held by another live product. The paged list goes
 * through Dac.Page with the filter columns from Dac.Products.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Model.Inventory;
using SYS.Model.ProductsComm;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    public class dacmyproducts : inproducts
    {
        public bool Exists(string products_id)
        {
            return MySQLHelper.Exists("select count(*) from tbl_products where products_id=@id", Dac.P("@id", products_id));
        }

        /// <summary>The product with its units, suppliers, models and opening stock.</summary>
        public int Add(modproducts model, List<modproduct_Unit> M_UnitModel, List<modproducts_suppliers> M_suppliersModel, List<modproducts_model> M_productsModel, List<modstocksdetail> M_StockModel)
        {
            return Save(model, s => s.Insert("tbl_products", model), M_UnitModel, M_suppliersModel, M_productsModel, M_StockModel);
        }

        /// <summary>Saves the product with its lock tag and replaces its units, suppliers and models; adds missing stock rows. -5 when the barcode is taken.</summary>
        public int Update(modproducts model, string lockTag, List<modproduct_Unit> M_UnitModel, List<modproducts_suppliers> M_suppliersModel, List<modproducts_model> M_productsModel, List<modstocksdetail> M_StockModel)
        {
            model.products_lock = lockTag;
            // The lock tag is already on the model even when -5 comes back. -5 can be told apart
            // from the 0 and 1 that Save returns.
            if (Existsproducts_encode(model.products_encode, model.products_id)) return -5;
            return Save(model, s => s.Update("tbl_products", model, "products_id"), M_UnitModel, M_suppliersModel, M_productsModel, M_StockModel);
        }

        private int Save(modproducts model, System.Func<MySqlSession, int> write, IList units, IList suppliers, IList models, List<modstocksdetail> stock)
        {
            // Commit is reached only after the product write and all child writes are done. The
            // early return and any exception leave the using block without it.
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // A product write that reports 0 rows stops before any child table is touched, and
                // Save returns 0.
                if (write(s) == 0) return 0;
                Lines(s, "tbl_product_Unit", model.products_id, units);
                Lines(s, "tbl_products_suppliers", model.products_id, suppliers);
                Lines(s, "tbl_products_model", model.products_id, models);
                // insert ignore skips a row that would clash on a unique key, so an existing stock
                // row keeps its stored quantity and price. A null number or price is written as 0,
                // and a null list adds nothing.
                foreach (modstocksdetail d in stock ?? new List<modstocksdetail>())
                    s.Execute("insert ignore into tbl_stocksdetail (storage_id, products_id, stocksdetail_Number, stocksdetail_Price) values (@s, @p, ifnull(@n, 0), ifnull(@pr, 0))",
                        Dac.P("@s", d.storage_id), Dac.P("@p", model.products_id), Dac.P("@n", d.stocksdetail_Number), Dac.P("@pr", d.stocksdetail_Price));
                s.Commit();
                return 1;
            }
        }

        private static void Lines(MySqlSession s, string table, string id, IList rows)
        {
            s.Execute("delete from " + table + " where products_id=@id", Dac.P("@id", id));
            // Deleting first and then inserting makes each list the full new set. A null list
            // therefore leaves the product with no rows in that table.
            foreach (object row in rows ?? new object[0])
            {
                // Each row object needs a writable string property named products_id. The product
                // id is copied into it by reflection, so the caller's rows need not carry it. A
                // type without that property throws here.
                row.GetType().GetProperty("products_id").SetValue(row, id);
                s.Insert(table, row);
            }
        }

        public int Delete(modproducts model)
        {
            return Dac.Remove("tbl_products", "products_id", model.products_id, model.Inputer);
        }

        public modproducts GetModel(string products_id)
        {
            return MySQLHelper.GetModel<modproducts>("select * from tbl_products where products_id=@id", Dac.P("@id", products_id));
        }

        public DataTable GetList(modProductskQuery model, modDataByPage v_modelPage)
        {
            return Dac.Page("select p.*, b.ProductBrand_name, c.cargoclass_name, m.manufacturers_name from tbl_products p "
                + "left join tbl_ProductBrand b on b.ProductBrand_id=p.ProductBrand_id left join tbl_cargoclass c on c.cargoclass_id=p.cargoclass_id "
                + "left join tbl_manufacturers m on m.manufacturers_id=p.manufacturers_id where p.IsDeleted='0'", "p.products_id", model, v_modelPage, Dac.Products());
        }

        /// <summary>Is the barcode used by a product other than products_id.</summary>
        public bool Existsproducts_encode(string products_encode, string products_id)
        {
            return MySQLHelper.Exists("select count(*) from tbl_products where products_encode=@e and products_id<>ifnull(@id,'') and IsDeleted='0'",
                Dac.P("@e", products_encode), Dac.P("@id", products_id));
        }

        public DataTable GetDataSetList(string strWhere)
        {
            return MySQLHelper.Query("select * from tbl_products where IsDeleted='0'" + Dac.And(strWhere) + " order by products_id");
        }

        public DataTable GetProducts_Model(string products_id)
        {
            return Of("select * from tbl_products_model where products_id=@id", "products_model_id", products_id);
        }

        public DataTable GetProducts_Unit(string products_id)
        {
            return Of("select * from tbl_product_Unit where products_id=@id", "products_UnitCount", products_id);
        }

        public DataTable Getproducts_suppliers(string products_id)
        {
            return Of("select s.*, m.manufacturers_name from tbl_products_suppliers s left join tbl_manufacturers m on m.manufacturers_id=s.manufacturers_id "
                + "where s.products_id=@id", "IsMain desc", products_id);
        }

        public DataTable Getstocksdetail(string products_id)
        {
            return Of("select d.*, s.storage_name from tbl_stocksdetail d left join tbl_storage s on s.storage_id=d.storage_id where d.products_id=@id", "storage_id", products_id);
        }

        private static DataTable Of(string sql, string orderBy, string products_id)
        {
            // Passes the order text and a null page to MySQLHelper.QueryPage and binds the product
            // id as @id, so each sql given must use @id.
            return MySQLHelper.QueryPage(sql, orderBy, null, Dac.P("@id", products_id));
        }
    }
}
