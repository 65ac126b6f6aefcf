/*
 * Every member here is forwarded: the product picker goes to StoreOrder.Products, and all order
 * work goes to one PriceOrder built with "AadjustMembershipPrice" and "membersPrice". The strings
 * given to that object are therefore the only place where this class and the retail-price class
 * differ in their order handling.
 */
using System.Collections.Generic;
using System.Data;
using SYS.Interface.StoreManagement;
using SYS.Model.ProductsComm;
using SYS.Model.StoreManagement;

namespace MySql.StoreManagement
{
    /// <summary>Member-price adjustment orders; an audited order sets the stores' member prices.</summary>
    public class dacmyStoresAadjustMembershipPrice : iStoresAadjustMembershipPrice
    {
        /// <summary>
        /// Static, so every instance shares this one PriceOrder, and a change to either of its two
        /// strings reaches every method below at once.
        /// </summary>
        private static readonly PriceOrder order = new PriceOrder("AadjustMembershipPrice", "membersPrice");

        public DataTable GetStoresAadjustMembershipPriceProductsDataList(modProductskQuery spProductsQuery) => StoreOrder.Products(spProductsQuery);

        /// <summary>
        /// Makes the same order.Lines call as the product list at the end of the class, so the
        /// audit screen and the detail list get the same rows for the same order id and
        /// OperTissueID.
        /// </summary>
        public DataTable GetModifyAuditStoresAadjustMembershipPriceProductsDataList(string spAadjustMembershipPrice_id, string OperTissueID) =>
            order.Lines(spAadjustMembershipPrice_id, OperTissueID);

        /// <summary>
        /// spTag is handed on unchanged; what it asks for is settled inside PriceOrder.Save.
        /// </summary>
        public string ModifySaveStoresAadjustMembershipPrice(modStoresAadjustMembershipPrice spModPricing, IList<modStoresAadjustMembershipPrice_Product> spProductList, string spTag) =>
            order.Save(spModPricing, spProductList, spTag);

        public string AuditStoresAadjustMembershipPriceProductsDataList(modStoresAadjustMembershipPrice spModPricing) => order.Audit(spModPricing);

        public string DeleteSaveStoresAadjustMembershipPriceProducts(string spAadjustMembershipPrice_id) => order.Delete(spAadjustMembershipPrice_id);

        public DataTable GetStoresAadjustMembershipPricingDataList(modStoresAadjustMembershipPriceQuery spmodQuery) => order.List(spmodQuery);

        public DataTable GetStoresAadjustMembershipPricing_ProductsQuery(modStoresAadjustMembershipPriceQuery spmodQuery, modProductskQuery spProductQuery) =>
            order.ProductsQuery(spmodQuery, spProductQuery);

        public DataTable GetStoresAadjustMembershipPricing_ProductListDataList(string spAadjustMembershipPrice_id, string OperTissueID) =>
            order.Lines(spAadjustMembershipPrice_id, OperTissueID);
    }
}
