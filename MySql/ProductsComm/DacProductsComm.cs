using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.ProductsComm;
using SYS.Model.ProductsComm;

namespace MySql.ProductsComm
{
    public class DacProductsComm : IProductsComm
    {
        /// <summary>
        /// The shared product filter as " and ..." over alias p (tbl_products); warehouse and organisation on the given columns (null: not filtered).
        /// </summary>
        internal static string Where(modProductskQuery q, List<MySqlParameter> ps, string storageCol, string tissueCol)
        {
            string sql = "";
            void Add(string value, string cond, string name)
            {
                if (string.IsNullOrEmpty(value)) return;
                sql += " and " + cond;
                ps.Add(MySQLHelper.P(name, value));
            }
            if (q == null) return sql;
            Add(q.products_id, "p.products_id=@products_id", "@products_id");
            Add(q.products_encode, "p.products_encode like concat('%',@products_encode,'%')", "@products_encode");
            Add(q.products_name, "p.products_name like concat('%',@products_name,'%')", "@products_name");
            Add(q.ProductBrand_id, "p.ProductBrand_id=@ProductBrand_id", "@ProductBrand_id");
            Add(q.cargoclass_id, "p.cargoclass_id like concat(@cargoclass_id,'%')", "@cargoclass_id");
            Add(q.manufacturers_id, "p.manufacturers_id=@manufacturers_id", "@manufacturers_id");
            if (storageCol != null) Add(q.storage_id, storageCol + "=@storage_id", "@storage_id");
            if (tissueCol != null) Add(q.TissueID, tissueCol + "=@TissueID", "@TissueID");
            return sql;
        }

        /// <summary>Products of the filter with their prices and the stock in the filter's warehouse.</summary>
        internal static DataTable ProductsWithStock(modProductskQuery q, bool inStockOnly)
        {
            List<MySqlParameter> ps = new List<MySqlParameter>();
            ps.Add(MySQLHelper.P("@sid", q == null ? null : q.storage_id));
            string where = Where(q, ps, null, null);
            return MySQLHelper.Query("select p.products_id, p.products_encode, p.products_name, p.products_spec, p.products_Unit, "
                + "p.products_stockPrice, p.products_wholesalePrice, p.products_membersPrice, p.products_retailPrice, "
                + "ifnull(sd.stocksdetail_Number,0) stocksdetail_Number, sd.stocksdetail_Price from tbl_products p "
                + "left join tbl_stocksdetail sd on sd.products_id=p.products_id and sd.storage_id=@sid "
                + "where p.IsDeleted='0'"
                + where + (inStockOnly ? " and sd.stocksdetail_Number>0" : "") + " order by p.products_id", ps.ToArray());
        }

        /// <summary>Products of the filter with their prices (and the stock where a warehouse is given).</summary>
        public DataTable GetProductsList(modProductskQuery modPQuery)
        {
            return ProductsWithStock(modPQuery, false);
        }

        /// <summary>Products in stock in the filter's warehouse, for a document.</summary>
        public DataTable GetStockOrderProductsList(modProductskQuery modProductsQuery)
        {
            return ProductsWithStock(modProductsQuery, true);
        }
    }
}
