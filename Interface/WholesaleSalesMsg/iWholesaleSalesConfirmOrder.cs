/*
 * Declares the wholesale confirmation-order contract. Product picking is narrowed by a product
 * query and a price month. Add and modify take an order header with its product list, delete takes
 * an order ID, and audit takes the order model; all four return a string. Reads return DataTables
 * of confirmation orders, of earlier wholesale sales orders, and of their product lines.
 * Product-line reads take the order ID and a storage ID, and some also take OperTissueID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Model;
using SYS.Interface.WholesaleSalesMsg;
using SYS.Model.ProductsComm;
using SYS.Model.WholesaleSalesMsg;

namespace SYS.Interface.WholesaleSalesMsg
{
    /// <summary>
    /// Data access used by SYS.Bll.WholesaleSalesMsg.bllWholesaleSalesConfirmOrder.
    /// </summary>
    public interface iWholesaleSalesConfirmOrder
    {
        DataTable GetSelectWholesaleSalesConfirmProductsDataList(modProductskQuery spProductsQuery, string spPriceMonth);
        /// <summary>
        /// Loads the lines of an existing confirmation order for the modify and audit screens,
        /// given its ID, OperTissueID and storage.
        /// </summary>
        DataTable GetModifyAuditWholesaleSalesConfirmOrderProductsDataList(string spWholesaleSalesConfirmOrder_id, string OperTissueID, string spStorage_id);
        string AddWholesaleSalesConfirmOrderr(modWholesaleSalesConfirmOrder spOrder, IList<modWholesaleSalesConfirmOrder_products> spProductList);
        string ModifyWholesaleSalesConfirmOrder(modWholesaleSalesConfirmOrder spOrder, IList<modWholesaleSalesConfirmOrder_products> spProductList);
        string DeleteWholesaleSalesConfirmOrder(string spWholesaleSalesConfirmOrder_id);
        string AuditWholesaleSalesConfirmOrder(modWholesaleSalesConfirmOrder spOrder);
        /// <summary>
        /// Takes the same modWholesaleSalesOrderQuery as GetWholesaleSalesConfirmOrderDataList, but
        /// reads sales orders instead.
        /// </summary>
        DataTable GetOldWholesaleSalesOrderDataList(modWholesaleSalesOrderQuery spOrderQuery);
        DataTable GetOldWholesaleSalesOrderProductsDataList(string spWholesaleSalesOrder_id, string OperTissueID, string spStorage_id);
        DataTable GetWholesaleSalesConfirmOrderDataList(modWholesaleSalesOrderQuery spOrderQuery);
        DataTable WholesaleSalesConfirmOrderr_ProductsDataList(string spWholesaleSalesConfirmOrder_id, string spStorage_id);
    }
}
