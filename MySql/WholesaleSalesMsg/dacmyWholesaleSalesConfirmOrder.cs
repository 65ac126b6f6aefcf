/*
 * Handles confirmations of audited wholesale orders on top of the shared WholesaleDoc helpers. A
 * confirmation is added only for an order at status "1", and it is edited or deleted only while
 * its own status is "0". Its audit runs in one transaction: it moves the confirmation to "1",
 * moves its order from "1" to "2" and subtracts the summed quantities from stock. The order list
 * and order lines here read audited orders through WholesaleDoc.Order.
 */
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.WholesaleSalesMsg;
using SYS.Model.ProductsComm;
using SYS.Model.WholesaleSalesMsg;

namespace MySql.WholesaleSalesMsg
{
    /// <summary>Confirmations of audited wholesale orders on MariaDB; their audit takes the goods out of stock.</summary>
    public class dacmyWholesaleSalesConfirmOrder : iWholesaleSalesConfirmOrder
    {
        private static readonly WholesaleDoc Doc = WholesaleDoc.Confirm;

        private const string Sums = "(select products_id, sum(products_Number) n from tbl_WholesaleSalesConfirmOrder_products "
            + "where WholesaleSalesConfirmOrder_id=@id group by products_id) l join tbl_WholesaleSalesConfirmOrder h on h.WholesaleSalesConfirmOrder_id=@id";

        public DataTable GetSelectWholesaleSalesConfirmProductsDataList(modProductskQuery spProductsQuery, string spPriceMonth)
        {
            return WholesaleDoc.Picker(spProductsQuery, spPriceMonth);
        }

        public DataTable GetModifyAuditWholesaleSalesConfirmOrderProductsDataList(string spWholesaleSalesConfirmOrder_id, string OperTissueID, string spStorage_id)
        {
            return Doc.Lines(spWholesaleSalesConfirmOrder_id, OperTissueID, spStorage_id);
        }

        /// <summary>The new confirmation's id; "0" when its order is not audited (or already confirmed).</summary>
        public string AddWholesaleSalesConfirmOrderr(modWholesaleSalesConfirmOrder spOrder, IList<modWholesaleSalesConfirmOrder_products> spProductList)
        {
            // This check runs before the save transaction and outside it. A missing order, or an
            // order at any other status, gives "0".
            if (!MySQLHelper.Exists("select count(*) from tbl_WholesaleSalesOrder where WholesaleSalesOrder_id=@o and OrderStatus='1'",
                MySQLHelper.P("@o", spOrder.WholesaleSalesOrder_id))) return "0";
            // isNew true makes Save refuse an id that already exists. With ok null it returns the
            // id, which is generated from the prefix, the time and a random number when empty.
            return Doc.Save(spOrder, spProductList, true, null);
        }

        public string ModifyWholesaleSalesConfirmOrder(modWholesaleSalesConfirmOrder spOrder, IList<modWholesaleSalesConfirmOrder_products> spProductList)
        {
            // isNew false requires the confirmation to exist with status "0". Success returns "1".
            return Doc.Save(spOrder, spProductList, false, "1");
        }

        /// <summary>"90" deleted, "0" (missing or audited).</summary>
        public string DeleteWholesaleSalesConfirmOrder(string spWholesaleSalesConfirmOrder_id)
        {
            return Doc.Delete(spWholesaleSalesConfirmOrder_id, "90");
        }

        /// <summary>Marks the audited order confirmed ("2") and takes the lines out of the confirmation's warehouse; "0" when the order is not audited (status 1).</summary>
        public string AuditWholesaleSalesConfirmOrder(modWholesaleSalesConfirmOrder spOrder)
        {
            return Doc.Audit(spOrder, (s, id) =>
            {
                // Runs after Audit has set the confirmation to "1". If the order is not at "1", no
                // row changes, the lambda returns false and Audit returns "0" without committing.
                if (s.Execute("update tbl_WholesaleSalesOrder o join tbl_WholesaleSalesConfirmOrder h on h.WholesaleSalesOrder_id=o.WholesaleSalesOrder_id "
                    + "set o.OrderStatus='2' where h.WholesaleSalesConfirmOrder_id=@id and o.OrderStatus='1'", id) == 0) return false;
                // Adds -n per product to the confirmation's warehouse, so a stock of 10 with n of
                // 5 becomes 5. A product with no row there gets a new row holding -n.
                s.Execute("insert into tbl_stocksdetail (storage_id, products_id, stocksdetail_Number) select h.storage_id, l.products_id, -l.n from "
                    + Sums + " on duplicate key update stocksdetail_Number=tbl_stocksdetail.stocksdetail_Number+values(stocksdetail_Number)", id);
                return true;
            });
        }

        /// <summary>Audited orders, waiting to be confirmed.</summary>
        public DataTable GetOldWholesaleSalesOrderDataList(modWholesaleSalesOrderQuery spOrderQuery)
        {
            // The extra condition limits the list to orders at status "1", which leaves out orders
            // already confirmed ("2").
            return WholesaleDoc.Order.List(spOrderQuery, " and h.OrderStatus='1'");
        }

        public DataTable GetOldWholesaleSalesOrderProductsDataList(string spWholesaleSalesOrder_id, string OperTissueID, string spStorage_id)
        {
            return WholesaleDoc.Order.Lines(spWholesaleSalesOrder_id, OperTissueID, spStorage_id);
        }

        public DataTable GetWholesaleSalesConfirmOrderDataList(modWholesaleSalesOrderQuery spOrderQuery)
        {
            // HeadWhere keeps only query members that are also confirmation header properties,
            // plus BeginDate and EndDate.
            return Doc.List(spOrderQuery);
        }

        public DataTable WholesaleSalesConfirmOrderr_ProductsDataList(string spWholesaleSalesConfirmOrder_id, string spStorage_id)
        {
            // A null tissue turns off the TissueID check.
            return Doc.Lines(spWholesaleSalesConfirmOrder_id, null, spStorage_id);
        }
    }
}
