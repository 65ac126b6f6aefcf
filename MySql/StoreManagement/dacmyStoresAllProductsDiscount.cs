using System.Data;
using SYS.Interface.StoreManagement;
using SYS.Model.StoreManagement;

namespace MySql.StoreManagement
{
    /// <summary>Store-wide discount orders.</summary>
    public class dacmyStoresAllProductsDiscount : iStoresAllProductsDiscount
    {
        private const string T = "tbl_StoresAllProductsDiscount", K = "StoresAllProductsDiscount_id";

        /// <summary>The new order's id.</summary>
        public string AddStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis)
        {
            return StoreOrder.Save(T, K, spAllDis, null, null, "0", "AD");
        }

        /// <summary>"0" once the order is audited.</summary>
        public string ModifyStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis)
        {
            return StoreOrder.R(StoreOrder.Save(T, K, spAllDis, null, null, "0", "AD") != "0");
        }

        public string AuditSaveStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis)
        {
            return StoreOrder.Audit(T, K, spAllDis);
        }

        public string StopSaveStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis)
        {
            return StoreOrder.Stop(T, K, spAllDis);
        }

        public string DeleteSaveStoresAllProductsDiscount(string spStoresAllProductsDiscount_id)
        {
            return StoreOrder.R(StoreOrder.Delete(T, K, spStoresAllProductsDiscount_id) > 0);
        }

        public DataTable GetStoresAllProductsDiscountDataList(modStoresAllProductsDiscount spOrderQuery)
        {
            return StoreOrder.Find("select h.*, t.TissueName from " + T + " h left join tbl_TissueAgency t on t.TissueID=h.TissueID where 1=1",
                "h.InputTime desc", spOrderQuery, "h.", K, "^TissueID", "OrderStatus");
        }
    }
}
