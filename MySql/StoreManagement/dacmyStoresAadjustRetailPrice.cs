/*
 * Every member is forwarded: the product picker goes to StoreOrder.Products, and all order work
 * goes to one PriceOrder built with "AadjustRetailPrice" and "retailPrice". The strings given to
 * that object are therefore the only place where this class and the member-price class differ in
 * their order handling.
 */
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
        /// <summary>
        /// Static, so every instance shares this one PriceOrder, and a change to either of its
        /// strings reaches every method below.
        /// </summary>
        private static readonly PriceOrder order = new PriceOrder("AadjustRetailPrice", "retailPrice");

        public DataTable GetStoresAadjustRetailPriceProductsDataList(modProductskQuery spProductsQuery) => StoreOrder.Products(spProductsQuery);

        /// <summary>
        /// Makes the same order.Lines call as the product list further down, so both screens see
        /// the same rows for one order id and OperTissueID.
        /// </summary>
        public DataTable GetModifyAuditStoresAadjustRetailPriceProductsDataList(string spAadjustRetailPrice_id, string OperTissueID) =>
            order.Lines(spAadjustRetailPrice_id, OperTissueID);

        public string ModifySaveStoresAadjustRetailPrice(modStoresAadjustRetailPrice spModPricing, IList<modStoresAadjustRetailPrice_Product> spProductList, string spTag) =>
            order.Save(spModPricing, spProductList, spTag);

        public string AuditStoresAadjustRetailPriceProductsDataList(modStoresAadjustRetailPrice spModPricing) => order.Audit(spModPricing);

        public string DeleteSaveStoresAadjustRetailPriceProducts(string spAadjustRetailPrice_id) => order.Delete(spAadjustRetailPrice_id);

        public DataTable GetStoresAadjustRetailPricingDataList(modStoresAadjustRetailPriceQuery spmodQuery) => order.List(spmodQuery);

        public DataTable GetStoresAadjustRetailPricing_ProductListDataList(string spAadjustRetailPrice_id, string OperTissueID) =>
            order.Lines(spAadjustRetailPrice_id, OperTissueID);

        /// <summary>
        /// The history query has no helper of its own; it reuses order.ProductsQuery with the order
        /// query and the product query.
        /// </summary>
        public DataTable GetStoresAadjustRetailPricing_ProductHistoryPriceQuery(modStoresAadjustRetailPriceQuery spmodQuery, modProductskQuery spProductsQuery) =>
            order.ProductsQuery(spmodQuery, spProductsQuery);
    }
}
