/*
 * Each order is one header row for one product in one store, and StoreOrder handles its save,
 * audit, stop and delete. The list joins the product and the store's current prices for it by
 * TissueID and products_id.
 */
using System.Data;
using SYS.Interface.StoreManagement;
using SYS.Model.StoreManagement;

namespace MySql.StoreManagement
{
    /// <summary>Price-change orders of one product in a store for a period.</summary>
    public class dacmyStoresProductChangePrice : iStoresProductChangePrice
    {
        private const string T = "tbl_StoresProductChangePrice", K = "StoresProductChangePrice_id";

        public string AddStoresProductChangePrice(modStoresProductChangePrice spChangePrice) => StoreOrder.Save(T, K, spChangePrice, null, null, "0", "CP");

        /// <summary>
        /// Makes the same Save call as adding, but here a "0" from Save is read as failure for the
        /// string result.
        /// </summary>
        public string ModifyStoresProductChangePrice(modStoresProductChangePrice spChangePrice) =>
            StoreOrder.R(StoreOrder.Save(T, K, spChangePrice, null, null, "0", "CP") != "0");

        public string AuditSaveStoresProductChangePrice(modStoresProductChangePrice spChangePrice) => StoreOrder.Audit(T, K, spChangePrice);

        /// <summary>
        /// Stopping goes through StoreOrder.Unaudit, not StoreOrder.Stop, which the other order
        /// kinds here use.
        /// </summary>
        public string StopSaveStoresProductChangePrice(modStoresProductChangePrice spChangePrice) => StoreOrder.Unaudit(T, K, spChangePrice);

        public string DeleteSaveStoresProductChangePrice(string spStoresProductChangePrice_id) =>
            StoreOrder.R(StoreOrder.Delete(T, K, spStoresProductChangePrice_id) > 0);

        /// <summary>
        /// The left join keeps orders whose store has no price row for the product; those orders
        /// show null in the price columns.
        /// </summary>
        public DataTable GetStoresProductChangePriceDataList(modStoresProductChangePrice spOrderQuery) =>
            StoreOrder.Find("select h.*, p.products_encode, p.products_name, " + StoreOrder.StorePrices + " from " + T
                + " h join tbl_products p on p.products_id=h.products_id left join tbl_StoresProductPrice sp on sp.TissueID=h.TissueID "
                + "and sp.products_id=h.products_id where 1=1", "h.InputTime desc", spOrderQuery, "h.", K, "^TissueID", "products_id", "OrderStatus");
    }
}
