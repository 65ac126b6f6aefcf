/*
 * A discount order is a single header row with no line table, so each write goes through the
 * shared StoreOrder helpers with null line arguments. String results come either straight from
 * StoreOrder or through StoreOrder.R. The list joins the store's name by TissueID.
 */
using System.Data;
using SYS.Interface.StoreManagement;
using SYS.Model.StoreManagement;

namespace MySql.StoreManagement
{
    /// <summary>Store-wide discount orders.</summary>
    public class dacmyStoresAllProductsDiscount : iStoresAllProductsDiscount
    {
        private const string T = "tbl_StoresAllProductsDiscount", K = "StoresAllProductsDiscount_id";

        /// <summary>
        /// New orders take the "AD" prefix; whatever StoreOrder.Save returns is passed on as it
        /// stands.
        /// </summary>
        public string AddStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis) => StoreOrder.Save(T, K, spAllDis, null, null, "0", "AD");

        /// <summary>
        /// Makes the same Save call, but here a "0" from Save counts as failure, and StoreOrder.R
        /// turns the test into the string result.
        /// </summary>
        public string ModifyStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis) =>
            StoreOrder.R(StoreOrder.Save(T, K, spAllDis, null, null, "0", "AD") != "0");

        public string AuditSaveStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis) => StoreOrder.Audit(T, K, spAllDis);

        public string StopSaveStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis) => StoreOrder.Stop(T, K, spAllDis);

        /// <summary>
        /// Success means at least one row was reported deleted.
        /// </summary>
        public string DeleteSaveStoresAllProductsDiscount(string spStoresAllProductsDiscount_id) =>
            StoreOrder.R(StoreOrder.Delete(T, K, spStoresAllProductsDiscount_id) > 0);

        public DataTable GetStoresAllProductsDiscountDataList(modStoresAllProductsDiscount spOrderQuery) =>
            StoreOrder.Find("select h.*, t.TissueName from " + T + " h left join tbl_TissueAgency t on t.TissueID=h.TissueID where 1=1",
                "h.InputTime desc", spOrderQuery, "h.", K, "^TissueID", "OrderStatus");
    }
}
