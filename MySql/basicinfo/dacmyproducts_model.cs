/*
 * Builds four product views, each joining tbl_products (alias p) with one related table, and pages
 * them through Dac.Page with the filter columns from Dac.Products. View appends the live-product
 * condition and any extra where text. Each query given to it must therefore end just before a
 * where and must name products as p.
 */
using System.Data;
using SYS.Interface.basicinfo;
using SYS.Model.ProductsComm;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    /// <summary>The product views of several specs, suppliers and packings.</summary>
    public class dacmyproducts_model : inproducts_model
    {
        private const string Product = "p.products_id, p.products_encode, p.products_name, p.products_spec, p.products_Unit, p.products_retailPrice";

        /// <summary>One row a spec (model) of a product.</summary>
        public DataTable GetList(modProductskQuery model, modDataByPage v_modelPage)
        {
            return View("select " + Product + ", m.products_model_id, m.products_model, m.products_model_encode from tbl_products p "
                + "join tbl_products_model m on m.products_id=p.products_id", "p.products_id, m.products_model_id", model, v_modelPage);
        }

        /// <summary>The products that have more than one spec, with their count.</summary>
        public DataTable GetOneToManyList(modProductskQuery model, modDataByPage v_modelPage)
        {
            // The extra condition leaves out products with no spec or a single one. The count
            // subquery is written twice, once for the column and once for the filter.
            return View("select " + Product + ", (select count(*) from tbl_products_model m where m.products_id=p.products_id) ModelCount from tbl_products p",
                "p.products_id", model, v_modelPage, " and (select count(*) from tbl_products_model m where m.products_id=p.products_id) > 1");
        }

        /// <summary>One row a supplier of a product.</summary>
        public DataTable GetOneproduct_multiprovider(modProductskQuery model, modDataByPage v_modelPage)
        {
            // The inner join keeps only products that have a supplier row. The left join keeps a
            // row whose manufacturer is missing, with a null name.
            return View("select " + Product + ", s.products_suppliers_id, s.manufacturers_id supplier_id, m.manufacturers_name, s.suppliers_Price, s.IsMain from tbl_products p "
                + "join tbl_products_suppliers s on s.products_id=p.products_id left join tbl_manufacturers m on m.manufacturers_id=s.manufacturers_id",
                "p.products_id, s.IsMain desc", model, v_modelPage);
        }

        /// <summary>One row a packing unit of a product.</summary>
        public DataTable Getmulti_productpackaging(modProductskQuery model, modDataByPage v_modelPage)
        {
            return View("select " + Product + ", u.product_Unit_id, u.products_Unit PackUnit, u.products_UnitCount from tbl_products p "
                + "join tbl_product_Unit u on u.products_id=p.products_id", "p.products_id, u.products_UnitCount", model, v_modelPage);
        }

        private static DataTable View(string sql, string orderBy, modProductskQuery q, modDataByPage page, string where = "")
        {
            // where is added after the fixed condition, so it must begin with " and".
            return Dac.Page(sql + " where p.IsDeleted='0'" + where, orderBy, q, page, Dac.Products());
        }
    }
}
