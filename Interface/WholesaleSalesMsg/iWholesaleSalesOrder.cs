/*
 * Declares the wholesale sales-order contract. Product picking uses a product query and a price
 * month. Add and modify take the order with its modWholesaleSalesOrder_product list, delete takes
 * an order ID, and audit takes the order model; each returns a string. The order list and the
 * product-line reads return DataTables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Interface.WholesaleSalesMsg;
using SYS.Model.ProductsComm;
using SYS.Model.WholesaleSalesMsg;

namespace SYS.Interface.WholesaleSalesMsg
{
    /// <summary>
    /// Data access used by SYS.Bll.WholesaleSalesMsg.bllWholesaleSalesOrder.
    /// </summary>
    public interface iWholesaleSalesOrder
    {
        DataTable GetSelectWholesaleSalesProductsDataList(modProductskQuery spProductsQuery, string spPriceMonth);
        /// <summary>
        /// Reads an existing order's lines for modify or audit, narrowed by OperTissueID and
        /// storage ID.
        /// </summary>
        DataTable GetGetModifyAuditWholesaleSalesOrderProductsDataList(string spWholesaleSalesOrder_id, string OperTissueID, string spStorage_id);
        string AddWholesaleSalesOrder(modWholesaleSalesOrder spOrder, IList<modWholesaleSalesOrder_product> spProductList);
        string ModifyWholesaleSalesOrder(modWholesaleSalesOrder spOrder, IList<modWholesaleSalesOrder_product> spProductList);
        string DeleteWholesaleSalesOrder(string spWholesaleSalesOrder_id);
        string AuditWholesaleSalesOrder(modWholesaleSalesOrder spOrder);
        DataTable GetWholesaleSalesOrderDataList(modWholesaleSalesOrderQuery spOrderQuery);
        DataTable GetWholesaleSalesOrder_ProductsDataList(string spWholesaleSalesOrder_id, string spStorage_id);
    }
}
