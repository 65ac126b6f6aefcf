using System.Collections.Generic;
using System.Data;
using SYS.Interface.StoreManagement;
using SYS.Model.ProductsComm;
using SYS.Model.StoreManagement;

namespace MySql.StoreManagement
{
    /// <summary>Retail-price adjustment orders; an audited order sets the stores' retail prices.</summary>
    public class dacmyStoresAadjustRetailPrice : iStoresAadjustRetailPrice
    {
        private static readonly PriceOrder order = new PriceOrder("AadjustRetailPrice", "retailPrice");

        public DataTable GetStoresAadjustRetailPriceProductsDataList(modProductskQuery spProductsQuery)
        {
            return StoreOrder.Products(spProductsQuery);
        }

        public DataTable GetModifyAuditStoresAadjustRetailPriceProductsDataList(string spAadjustRetailPrice_id, string OperTissueID)
        {
            return order.Lines(spAadjustRetailPrice_id, OperTissueID);
        }

        /// <summary>Saves a new or unaudited order; spTag "10" audits it as well. The order id, or "0".</summary>
        public string ModifySaveStoresAadjustRetailPrice(modStoresAadjustRetailPrice spModPricing, IList<modStoresAadjustRetailPrice_Product> spProductList, string spTag)
        {
            return order.Save(spModPricing, spProductList, spTag);
        }

        public string AuditStoresAadjustRetailPriceProductsDataList(modStoresAadjustRetailPrice spModPricing)
        {
            return order.Audit(spModPricing);
        }

        public string DeleteSaveStoresAadjustRetailPriceProducts(string spAadjustRetailPrice_id)
        {
            return order.Delete(spAadjustRetailPrice_id);
        }

        public DataTable GetStoresAadjustRetailPricingDataList(modStoresAadjustRetailPriceQuery spmodQuery)
        {
            return order.List(spmodQuery);
        }

        public DataTable GetStoresAadjustRetailPricing_ProductListDataList(string spAadjustRetailPrice_id, string OperTissueID)
        {
            return order.Lines(spAadjustRetailPrice_id, OperTissueID);
        }

        public DataTable GetStoresAadjustRetailPricing_ProductHistoryPriceQuery(modStoresAadjustRetailPriceQuery spmodQuery, modProductskQuery spProductsQuery)
        {
            return order.ProductsQuery(spmodQuery, spProductsQuery);
        }
    }
}
