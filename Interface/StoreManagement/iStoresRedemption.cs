/*
 * Store redemption data access in two parts. Redemption offers are saved as a modStoresRedemption
 * header with product lines and a spTag, then audited, stopped, deleted and queried. Actual
 * redemptions are looked up from sale orders and products for change.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SYS.Interface.StoreManagement;
using SYS.Cmn;
using SYS.Model.StoreManagement;
using SYS.Model.ProductsComm;

namespace SYS.Interface.StoreManagement
{
    /// <summary>
    /// Data access used by SYS.Bll.StoreManagement.bllStoresRedemption.
    /// </summary>
    public interface iStoresRedemption
    {
        DataTable GetStoresActualRedemptionProductsDataList(modProductskQuery spProductsQuery);
        DataTable GetModifyAuditStoresActualRedemption_ProductsDataList(string spStoresRedemption_id);
        string AddModifySaveStoresActualRedemption(modStoresRedemption spMainOrder, IList<modStoresRedemption_Product> spProductList, string spTag);
        string AuditSaveStoresActualRedemption(modStoresRedemption spMainOrder);
        string DeleteSaveStoresActualRedemption(string spStoresRedemption_id);
        string StopSaveStoresRedemption(modStoresRedemption spMainOrder);
        DataTable GetStoresRedemptionDataList(modStoresRedemption spOrderQuery);
        DataTable GetStoresRedemption_ShowProductDataList(string spStoresRedemption_id);
        DataTable GetStoresRedemptionProductQueryDataList(modStoresRedemptionQuery spOrderQuery, modProductskQuery spProductsQuery);
        DataTable GetStoresActualRedemption_SaleOrderDataList(modStoresRedemptionQuery spActualQuery);
        DataTable GetStoresActualRedemption_ProductforchangeDataList(modStoresRedemptionQuery spActualQuery);
        /// <summary>
        /// The only write here whose line type comes from the StoreRetailManagement model
        /// namespace, and it takes no header.
        /// </summary>
        string AddSaveStoresActualRedemption_Product(IList<SYS.Model.StoreRetailManagement.modStoresActualRedemption_Product> spProductList);
    }
}
