/*
 * Handles returns batches written against audited wholesale confirmations, using the shared
 * WholesaleDoc helpers for Returns and Confirm. Batches are edited or deleted only at status "0".
 * The audit, in one transaction, sets the batch to "1", adds the returned quantities back into the
 * batch's warehouse and sets the order behind its confirmation to "3". The sales-history queries
 * sum audited confirmations and compute the customer's account as confirmed money less returned
 * money.
 */
using System.Collections.Generic;
using System.Data;
using SYS.Interface.WholesaleSalesMsg;
using SYS.Model.ProductsComm;
using SYS.Model.WholesaleSalesMsg;

namespace MySql.WholesaleSalesMsg
{
    /// <summary>Wholesale returns on MariaDB; their audit brings the goods back into stock.</summary>
    public class dacmyWholesaleSalesReturns : iWholesaleSalesReturns
    {
        private static readonly WholesaleDoc Doc = WholesaleDoc.Returns;

        public DataTable GetWholesaleSalesReturnsProductsEditDataListhistory(modProductskQuery spProductsQuery)
        {
            // A null customer leaves @cust null, so the history covers every customer's audited
            // confirmations and the joined customer columns come back null.
            return WholesaleDoc.SalesHistory(null, spProductsQuery);
        }

        /// <summary>The customer's sales history with its account (AccountMoney), credit (customers_CreditMoney) and CreditBalance.</summary>
        public DataTable GetWholesaleSalesReturnsProductsEditDataListhistory_SalesHistory(string spCustomers_id, modProductskQuery spProductsQuery)
        {
            // An empty customer id is treated as null. With a customer, CreditBalance is
            // customers_CreditMoney minus AccountMoney; for example, 5000 of credit and 1200 of
            // account give 3800.
            return WholesaleDoc.SalesHistory(spCustomers_id, spProductsQuery);
        }

        public DataTable GetWholesaleSalesReturnsProductsEditDataList_SalesOrder(string spWholesaleSalesConfirmOrder_id, string OperTissueID, string spStorage_id)
        {
            return WholesaleDoc.Confirm.Lines(spWholesaleSalesConfirmOrder_id, OperTissueID, spStorage_id);
        }

        /// <summary>The batch's lines, with the wholesale price of spReturnMonth.</summary>
        public DataTable GetModifyAuditWholesaleSalesReturnsProductsEditDataList(string spWholesaleSalesReturnsBatch_id, string OperTissueID, string spStorage_id, string spReturnMonth)
        {
            // spReturnMonth becomes @month for the price subquery when the price column is
            // included. With no audited sheet for that month, the product's own wholesale price is
            // used.
            return Doc.Lines(spWholesaleSalesReturnsBatch_id, OperTissueID, spStorage_id, spReturnMonth);
        }

        /// <summary>Audited confirmations, to return against.</summary>
        public DataTable GetOldWholesaleSalesConfirmOrderDataList(modWholesaleSalesOrderQuery spOrderQuery)
        {
            // Lists confirmations at status "1". A return changes the order's status, not the
            // confirmation's, so an already returned confirmation still appears.
            return WholesaleDoc.Confirm.List(spOrderQuery, " and h.OrderStatus='1'");
        }

        public DataTable GetOldWholesaleSalesConfirmOrderProductsDataList(string spWholesaleSalesConfirmOrder_id, string OperTissueID, string spStorage_id)
        {
            return WholesaleDoc.Confirm.Lines(spWholesaleSalesConfirmOrder_id, OperTissueID, spStorage_id);
        }

        /// <summary>The new batch's id, or "0".</summary>
        public string AddWholesaleSalesReturnsBatch(modWholesaleSalesReturnsBatch spOrder, IList<modWholesaleSalesReturns_products> spProductList)
        {
            // Refuses an id that already exists. It returns the new id, or "0".
            return Doc.Save(spOrder, spProductList, true, null);
        }

        public string ModifyWholesaleSalesReturnsBatch(modWholesaleSalesReturnsBatch spOrder, IList<modWholesaleSalesReturns_products> spProductList)
        {
            return Doc.Save(spOrder, spProductList, false, "1");
        }

        public string DeleteWholesaleSalesReturnsBatchr(string spWholesaleSalesReturnsBatch_id)
        {
            // Success gives "1", not the "90" returned by confirmation deletes.
            return Doc.Delete(spWholesaleSalesReturnsBatch_id, "1");
        }

        /// <summary>Brings the lines back into the batch's warehouse and marks the confirmed order returned ("3").</summary>
        public string AuditWholesaleSalesReturnsBatch(modWholesaleSalesReturnsBatch spOrder)
        {
            // Audit first sets the batch from "0" to "1", and the callback then runs in the same
            // transaction.
            return Doc.Audit(spOrder, (s, id) =>
            {
                // Groups by warehouse and product, so lines of 2 and 3 of one product add 5.
                // stocksdetail_Price is set only when a new stock row is created, because the
                // duplicate-key branch updates the quantity alone.
                s.Execute("insert into tbl_stocksdetail (storage_id, products_id, stocksdetail_Number, stocksdetail_Price) "
                    + "select h.storage_id, l.products_id, sum(l.products_Number), max(p.products_stockPrice) from tbl_WholesaleSalesReturns_products l "
                    + "join tbl_WholesaleSalesReturnsBatch h on h.WholesaleSalesReturnsBatch_id=l.WholesaleSalesReturnsBatch_id join tbl_products p "
                    + "on p.products_id=l.products_id where l.WholesaleSalesReturnsBatch_id=@id group by h.storage_id, l.products_id "
                    + "on duplicate key update stocksdetail_Number=tbl_stocksdetail.stocksdetail_Number+values(stocksdetail_Number)", id);
                // Reaches the order through the batch's confirmation, and the number of rows it
                // changes is not checked.
                s.Execute("update tbl_WholesaleSalesOrder o join tbl_WholesaleSalesConfirmOrder c on c.WholesaleSalesOrder_id=o.WholesaleSalesOrder_id "
                    + "join tbl_WholesaleSalesReturnsBatch h on h.WholesaleSalesConfirmOrder_id=c.WholesaleSalesConfirmOrder_id "
                    + "set o.OrderStatus='3' where h.WholesaleSalesReturnsBatch_id=@id", id);
                // Returns true whatever the row counts, so Audit commits even when no order row
                // was matched.
                return true;
            });
        }

        public DataTable GetWholesaleSalesReturnsBatchDataList(modWholesaleSalesOrderQuery spOrderQuery)
        {
            return Doc.List(spOrderQuery);
        }

        public DataTable GetWholesaleSalesReturns_ProductsDataList(string spWholesaleSalesReturnsBatch_id, string spStorage_id)
        {
            // A null tissue skips the TissueID check.
            return Doc.Lines(spWholesaleSalesReturnsBatch_id, null, spStorage_id);
        }
    }
}
