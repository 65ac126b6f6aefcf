/*
 * Declares the wholesale returns contract. A return batch can draw its products from a product
 * query, from a customer's sales history, or from a confirmation order. Existing batches are
 * loaded for modify and audit by batch ID, tissue, storage and return month. Add and modify take
 * the batch with its product list, and delete and audit complete the cycle, all returning strings.
 * Batch and product-line listings return DataTables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Model;
using SYS.Model.ProductsComm;
using SYS.Model.WholesaleSalesMsg;
using SYS.Interface.WholesaleSalesMsg;
using SYS.Cmn;

namespace SYS.Interface.WholesaleSalesMsg
{
    /// <summary>
    /// Data access used by SYS.Bll.WholesaleSalesMsg.bllWholesaleSalesReturns.
    /// </summary>
    public interface iWholesaleSalesReturns
    {
        DataTable GetWholesaleSalesReturnsProductsEditDataListhistory(modProductskQuery spProductsQuery);
        /// <summary>
        /// Same product query as the history method, with spCustomers_id added to narrow the lines
        /// to one customer.
        /// </summary>
        DataTable GetWholesaleSalesReturnsProductsEditDataListhistory_SalesHistory(string spCustomers_id, modProductskQuery spProductsQuery);
        /// <summary>
        /// Reads candidate return lines from one confirmation order, given its ID, OperTissueID and
        /// storage.
        /// </summary>
        DataTable GetWholesaleSalesReturnsProductsEditDataList_SalesOrder(string spWholesaleSalesConfirmOrder_id, string OperTissueID, string spStorage_id);
        /// <summary>
        /// The only read that also takes spReturnMonth in addition to the batch, tissue and storage
        /// IDs.
        /// </summary>
        DataTable GetModifyAuditWholesaleSalesReturnsProductsEditDataList(string spWholesaleSalesReturnsBatch_id, string OperTissueID, string spStorage_id, string spReturnMonth);
        /// <summary>
        /// Lists confirmation orders with the same query type as the sales-order lists.
        /// </summary>
        DataTable GetOldWholesaleSalesConfirmOrderDataList(modWholesaleSalesOrderQuery spOrderQuery);
        DataTable GetOldWholesaleSalesConfirmOrderProductsDataList(string spWholesaleSalesConfirmOrder_id, string OperTissueID, string spStorage_id);
        string AddWholesaleSalesReturnsBatch(modWholesaleSalesReturnsBatch spOrder, IList<modWholesaleSalesReturns_products> spProductList);
        string ModifyWholesaleSalesReturnsBatch(modWholesaleSalesReturnsBatch spOrder, IList<modWholesaleSalesReturns_products> spProductList);
        string DeleteWholesaleSalesReturnsBatchr(string spWholesaleSalesReturnsBatch_id);
        string AuditWholesaleSalesReturnsBatch(modWholesaleSalesReturnsBatch spOrder);
        DataTable GetWholesaleSalesReturnsBatchDataList(modWholesaleSalesOrderQuery spOrderQuery);
        DataTable GetWholesaleSalesReturns_ProductsDataList(string spWholesaleSalesReturnsBatch_id, string spStorage_id);
    }
}
