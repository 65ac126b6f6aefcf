/*
 * Places the products of a warehouse into its storage spaces. GetAddList finds stocked products
 * that have no placement yet. AddList inserts them, or updates the space when the key already
 * exists. SaveList moves existing placements. Both run through Write, which applies one statement
 * per item inside one transaction. DeleteList removes placements outright.
 */
using System.Collections.Generic;
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.Inventory;
using SYS.Model.ProductsComm;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    /// <summary>Products placed in storage spaces (tbl_StorageSpacesProduct, one row a product in a warehouse).</summary>
    public class dacmyStorageSpacesProduct : inStorageSpacesProduct
    {
        public DataTable GetList(modProductskQuery model, modDataByPage v_modelPage)
        {
            // The inner join keeps only placements whose product row exists, while warehouse and
            // space names stay null when missing. Filters on the product members and x.storage_id.
            return Dac.Page("select x.StorageSpacesProduct_id, x.storage_id, s.storage_name, x.storageSpaces_ID, a.storageSpacesName, p.products_id, "
                + "p.products_encode, p.products_name, p.products_Unit from tbl_StorageSpacesProduct x join tbl_products p on p.products_id=x.products_id "
                + "left join tbl_storage s on s.storage_id=x.storage_id left join tbl_storage_Spaces a on a.storageSpaces_ID=x.storageSpaces_ID where 1=1",
                "x.storage_id, p.products_id", model, v_modelPage, Dac.Products("x.storage_id"));
        }

        /// <summary>Moves the listed products of their warehouses to the spaces given.</summary>
        public int SaveList(List<modstocksdetail> modelList, string Inputer)
        {
            // Placements are found by warehouse and product, not by their own id. An item with no
            // placement changes nothing and adds 0 to the count.
            return Write(modelList, Inputer, "update tbl_StorageSpacesProduct set storageSpaces_ID=@sp, Inputer=@i, InputTime=now() where storage_id=@s and products_id=@p");
        }

        /// <summary>Deletes the placements of a comma-separated StorageSpacesProduct_id list.</summary>
        public int DeleteList(string DelStrID, string Inputer)
        {
            // Rows are removed rather than flagged, and spaces in the list are stripped before
            // find_in_set.
            return MySQLHelper.Execute("delete from tbl_StorageSpacesProduct where find_in_set(StorageSpacesProduct_id, replace(@ids,' ',''))", Dac.P("@ids", DelStrID));
        }

        public int AddList(List<modstocksdetail> modelList, string Inputer)
        {
            // When the insert hits an existing key, the space, inputer and time are updated
            // instead. MySQL counts such a row as 2, so the total can exceed the list's length.
            return Write(modelList, Inputer, "insert into tbl_StorageSpacesProduct (storage_id, products_id, storageSpaces_ID, Inputer) values (@s, @p, @sp, @i) "
                + "on duplicate key update storageSpaces_ID=@sp, Inputer=@i, InputTime=now()");
        }

        /// <summary>The products in stock in a warehouse that have no space there yet.</summary>
        public DataTable GetAddList(modProductskQuery model, modDataByPage v_modelPage)
        {
            // not exists keeps only the warehouse and product pairs in tbl_stocksdetail that have
            // no placement. The stock number is shown but not filtered on.
            return Dac.Page("select d.storage_id, s.storage_name, p.products_id, p.products_encode, p.products_name, p.products_Unit, d.stocksdetail_Number "
                + "from tbl_stocksdetail d join tbl_products p on p.products_id=d.products_id left join tbl_storage s on s.storage_id=d.storage_id where p.IsDeleted='0' "
                + "and not exists (select 1 from tbl_StorageSpacesProduct x where x.storage_id=d.storage_id and x.products_id=d.products_id)",
                "d.storage_id, p.products_id", model, v_modelPage, Dac.Products("d.storage_id"));
        }

        /// <summary>
        /// Each item runs the same statement with its own warehouse, product and space and with the
        /// shared inputer. n adds up the affected rows, and Commit comes only after every item.
        /// </summary>
        private static int Write(List<modstocksdetail> list, string inputer, string sql)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                int n = 0;
                foreach (modstocksdetail d in list)
                    n += s.Execute(sql, Dac.P("@s", d.storage_id), Dac.P("@p", d.products_id), Dac.P("@sp", d.storageSpaces_ID), Dac.P("@i", inputer));
                s.Commit();
                return n;
            }
        }
    }
}
