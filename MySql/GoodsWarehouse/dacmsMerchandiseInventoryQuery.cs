/*
 * Reads warehouse stock and confirmed stock movement lines as DataTables for query screens. Each
 * public method builds a fixed select and hands it to Query. Query appends the shared product
 * filter from DacProductsComm.Where, using the warehouse column of that select and st.TissueID for
 * the organisation, and then the order clause. GetlibraryRecordList and GetStorageRecordList share
 * Records and differ only in the InOutInventoryTag value bound to @tag.
 */
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.GoodsWarehouse;
using SYS.Model.ProductsComm;
using MySql.ProductsComm;

namespace MySql.GoodsWarehouse
{
    /// <summary>Stock per warehouse and product, and the confirmed stock-in and stock-out lines.</summary>
    public class dacmsMerchandiseInventoryQuery : iMerchandiseInventoryQuery
    {
        private static DataTable Query(string sql, string storageCol, modProductskQuery q, string order, params MySqlParameter[] extra)
        {
            // The caller's extra parameters go in first, and Where adds its own to the same list,
            // so their names must not clash with the filter's names.
            List<MySqlParameter> ps = new List<MySqlParameter>(extra);
            // Every base select ends in "where 1=1" so the " and ..." fragments from Where can
            // follow it directly; the order clause must come after the filter.
            sql += DacProductsComm.Where(q, ps, storageCol, "st.TissueID") + order;
            return MySQLHelper.Query(sql, ps.ToArray());
        }

        public DataTable GetDataList(modProductskQuery spProductsQuery)
        {
            // Stock value is number times price, e.g. 4 at 2.5 gives 10. The warehouse join is a
            // left join, but a TissueID filter compares st.TissueID, so rows without a warehouse
            // row drop out when filtering by organisation.
            return Query("select sd.storage_id, st.storage_name, st.TissueID, p.products_id, p.products_encode, p.products_name, p.products_Unit, "
                + "sd.stocksdetail_Number, sd.stocksdetail_Price, sd.stocksdetail_Number*sd.stocksdetail_Price stocksdetail_Money "
                + "from tbl_stocksdetail sd join tbl_products p on p.products_id=sd.products_id "
                + "left join tbl_storage st on st.storage_id=sd.storage_id where 1=1", "sd.storage_id", spProductsQuery,
                " order by sd.storage_id, p.products_id");
        }

        private static DataTable Records(string tag, modProductskQuery q)
        {
            // Only headers with InOutInventoryauditResult '2' are read; each line's money is
            // InOutNumber times products_SstockPrice, and the newest audit time comes first.
            return Query("select h.InOutInventory_id, h.storage_id, st.storage_name, h.InOutInventoryType, h.InOutInventoryTypeName, "
                + "h.InOutInventoryauditTime, p.products_id, p.products_encode, p.products_name, l.products_ioUnit, l.InOutUnitNumber, "
                + "l.InOutNumber, l.products_SstockPrice, l.InOutNumber*l.products_SstockPrice InOutMoney from tbl_InOutInventory h "
                + "join tbl_InOutInventory_products l on l.InOutInventory_id=h.InOutInventory_id join tbl_products p on p.products_id=l.products_id "
                + "left join tbl_storage st on st.storage_id=h.storage_id where h.InOutInventoryauditResult='2' and h.InOutInventoryTag=@tag",
                "h.storage_id", q, " order by h.InOutInventoryauditTime desc, h.InOutInventory_id", MySQLHelper.P("@tag", tag));
        }

        /// <summary>Confirmed stock-in lines.</summary>
        public DataTable GetlibraryRecordList(modProductskQuery spProductsQuery)
        {
            return Records("1", spProductsQuery);
        }

        /// <summary>Confirmed stock-out lines.</summary>
        public DataTable GetStorageRecordList(modProductskQuery spProductsQuery)
        {
            return Records("2", spProductsQuery);
        }
    }
}
