/*
 * Gives wholesale orders their data access by passing every call to WholesaleDoc.Order. An order
 * is edited or deleted only while at status "0", and its audit only sets status "1" with auditor
 * and time, touching no stock. Success codes differ: a new order returns its id, while modify and
 * delete return "1".
 */
using System.Collections.Generic;
using System.Data;
using SYS.Interface.WholesaleSalesMsg;
using SYS.Model.ProductsComm;
using SYS.Model.WholesaleSalesMsg;

namespace MySql.WholesaleSalesMsg
{
    /// <summary>Wholesale orders on MariaDB.</summary>
    public class dacmyWholesaleSalesOrder : iWholesaleSalesOrder
    {
        private static readonly WholesaleDoc Doc = WholesaleDoc.Order;

        /// <summary>Products at the wholesale price of spPriceMonth's audited sheets, else the product's wholesale price.</summary>
        public DataTable GetSelectWholesaleSalesProductsDataList(modProductskQuery spProductsQuery, string spPriceMonth)
        {
            return WholesaleDoc.Picker(spProductsQuery, spPriceMonth);
        }

        public DataTable GetGetModifyAuditWholesaleSalesOrderProductsDataList(string spWholesaleSalesOrder_id, string OperTissueID, string spStorage_id)
        {
            return Doc.Lines(spWholesaleSalesOrder_id, OperTissueID, spStorage_id);
        }

        /// <summary>The new order's id, or "0".</summary>
        public string AddWholesaleSalesOrder(modWholesaleSalesOrder spOrder, IList<modWholesaleSalesOrder_product> spProductList)
        {
            // With an empty id, Save builds one from the WO prefix, the time to milliseconds and a
            // random number from 100 to 998. It returns "0" when that id already exists.
            return Doc.Save(spOrder, spProductList, true, null);
        }

        public string ModifyWholesaleSalesOrder(modWholesaleSalesOrder spOrder, IList<modWholesaleSalesOrder_product> spProductList)
        {
            return Doc.Save(spOrder, spProductList, false, "1");
        }

        public string DeleteWholesaleSalesOrder(string spWholesaleSalesOrder_id)
        {
            // Deletes only an order at status "0", removing its lines in the same transaction.
            return Doc.Delete(spWholesaleSalesOrder_id, "1");
        }

        public string AuditWholesaleSalesOrder(modWholesaleSalesOrder spOrder)
        {
            // No goods callback is passed, so only the header status, auditor and time change.
            return Doc.Audit(spOrder);
        }

        public DataTable GetWholesaleSalesOrderDataList(modWholesaleSalesOrderQuery spOrderQuery)
        {
            return Doc.List(spOrderQuery);
        }

        public DataTable GetWholesaleSalesOrder_ProductsDataList(string spWholesaleSalesOrder_id, string spStorage_id)
        {
            // A null tissue skips the TissueID check.
            return Doc.Lines(spWholesaleSalesOrder_id, null, spStorage_id);
        }
    }
}
