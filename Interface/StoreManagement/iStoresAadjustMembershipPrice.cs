/*
 * Store membership price adjustment data access: product lookups for building an adjustment, a
 * save that takes the header, its product lines and a spTag, an audit, a delete by adjustment id,
 * and list and product queries. The write methods return strings rather than counts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Interface.StoreManagement;
using SYS.Cmn;
using SYS.Model.StoreManagement;

namespace SYS.Interface.StoreManagement
{
    /// <summary>
    /// Data access used by SYS.Bll.StoreManagement.bllStoresAadjustMembershipPrice.
    /// </summary>
    public interface iStoresAadjustMembershipPrice
    {
        DataTable GetStoresAadjustMembershipPriceProductsDataList(SYS.Model.ProductsComm.modProductskQuery spProductsQuery);
        /// <summary>
        /// Reads one adjustment's lines by id, scoped by OperTissueID.
        /// </summary>
        DataTable GetModifyAuditStoresAadjustMembershipPriceProductsDataList(string spAadjustMembershipPrice_id, string OperTissueID);
        /// <summary>
        /// Header and lines go in one call; spTag is the only other input, so any choice between
        /// save modes has to come through it.
        /// </summary>
        string ModifySaveStoresAadjustMembershipPrice(modStoresAadjustMembershipPrice spModPricing, IList<modStoresAadjustMembershipPrice_Product> spProductList, string spTag);
        string AuditStoresAadjustMembershipPriceProductsDataList(modStoresAadjustMembershipPrice spModPricing);
        string DeleteSaveStoresAadjustMembershipPriceProducts(string spAadjustMembershipPrice_id);
        DataTable GetStoresAadjustMembershipPricingDataList(SYS.Model.StoreManagement.modStoresAadjustMembershipPriceQuery spmodQuery);
        /// <summary>
        /// Takes both an adjustment filter and a product filter for one result table.
        /// </summary>
        DataTable GetStoresAadjustMembershipPricing_ProductsQuery(SYS.Model.StoreManagement.modStoresAadjustMembershipPriceQuery spmodQuery, SYS.Model.ProductsComm.modProductskQuery spProductQuery);
        DataTable GetStoresAadjustMembershipPricing_ProductListDataList(string spAadjustMembershipPrice_id, string OperTissueID);
    }
}
