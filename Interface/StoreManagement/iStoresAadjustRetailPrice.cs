/*
 * Store retail price adjustment data access, shaped like the membership price interface: a product
 * lookup, a save of header plus product lines with spTag, an audit, a delete by id, and list, line
 * and price history queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Model;
using SYS.Model.SysPubvar;
using SYS.Model.StoreManagement;
using SYS.Model.ProductsComm;
using SYS.Interface.StoreManagement;

namespace SYS.Interface.StoreManagement
{
    /// <summary>
    /// Data access used by SYS.Bll.StoreManagement.bllStoresAadjustRetailPrice.
    /// </summary>
    public interface iStoresAadjustRetailPrice
    {
        DataTable GetStoresAadjustRetailPriceProductsDataList(modProductskQuery spProductsQuery);
        /// <summary>
        /// This and GetStoresAadjustRetailPricing_ProductListDataList both read lines for one
        /// adjustment id scoped by OperTissueID.
        /// </summary>
        DataTable GetModifyAuditStoresAadjustRetailPriceProductsDataList(string spAadjustRetailPrice_id, string OperTissueID);
        String ModifySaveStoresAadjustRetailPrice(modStoresAadjustRetailPrice spModPricing, IList<modStoresAadjustRetailPrice_Product> spProductList, string spTag);
        String AuditStoresAadjustRetailPriceProductsDataList(modStoresAadjustRetailPrice spModPricing);
        String DeleteSaveStoresAadjustRetailPriceProducts(string spAadjustRetailPrice_id);
        DataTable GetStoresAadjustRetailPricingDataList(modStoresAadjustRetailPriceQuery spmodQuery);
        DataTable GetStoresAadjustRetailPricing_ProductListDataList(string spAadjustRetailPrice_id, string OperTissueID);
        /// <summary>
        /// The history query takes both the adjustment filter and a product filter.
        /// </summary>
        DataTable GetStoresAadjustRetailPricing_ProductHistoryPriceQuery(modStoresAadjustRetailPriceQuery spmodQuery, modProductskQuery spProductsQuery);
    }
}
