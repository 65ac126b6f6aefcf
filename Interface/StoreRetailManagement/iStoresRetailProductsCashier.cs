/*
 * Retail cashier data access used while ringing up a sale: duty lookups, product and bundling
 * lookups, checks on discount limits, MaLing value and price editing, member and coupon lookups,
 * and the final order save. Member and coupon lookups each come in two forms, a string result and
 * a DataTable. AddSavePosRetailMainOrder takes the whole sale at once: header, product lines,
 * bundling lines, modPosRetailMainOrderMoneyMoth lines, a modPosRetailDeliveryReceivingInfo and
 * modStoresCouponWithoverRecord entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Model;
using SYS.Model.StoreRetailManagement;
using SYS.Model.StoresCouponManagement;
using SYS.Model.SysPubvar;
using SYS.Interface.StoreRetailManagement;

namespace SYS.Interface.StoreRetailManagement
{
    /// <summary>
    /// Data access used by SYS.Bll.StoreRetailManagement.bllStoresRetailProductsCashier.
    /// </summary>
    public interface iStoresRetailProductsCashier
    {
        string IsExitsPosOperOnDuty(string spOperID);
        DataTable GetPosOperOnDuty(string spOperID);
        DataTable GetStoresRetailProductsDataList(modPosRetailProductsQuery spProductQuery);
        /// <summary>
        /// Amounts are passed as strings rather than numeric types.
        /// </summary>
        string GetAllowMaxOrderDisCount(string spNowMoney, string spDiscountMonth);
        string GetIsMaLingValueToMax(string spNowMoney);
        string GetNowIsAllowEditProductPrice(string spStoresTissue, string spPosUserID);
        string GetStoresRetailMembershipInfo_Json(string spMemberCardNumber);
        DataTable GetStoresRetailMembershipInfoDt(string spMemberCardNumber);
        string GetStoresCouponCodeInfo_Json(string spCouponCode, string spCouponbarcode, string spCouponvalidation);
        DataTable GetStoresCouponCodeInfoDt(string spCouponCode, string spCouponbarcode, string spCouponvalidation);
        /// <summary>
        /// Takes both the POS tissue id and the POS user id.
        /// </summary>
        string GetMaxPosRetailMainOrder_id(string spPosTissueID, string spPosUserID);
        String AddSavePosRetailMainOrder(modPosRetailMainOrder spMainOrder, IList<modPosRetailMainOrder_Products> spProductList, IList<modPosRetailMainOrder_ProductBundling> spBundlingProductList, IList<modPosRetailMainOrderMoneyMoth> spMoneyMoth, modPosRetailDeliveryReceivingInfo spReceivingInfo, IList<modStoresCouponWithoverRecord> spCouponWithover);
        DataTable GetStoresRetailProductBundlingDataList(modPosRetailProductsQuery spProductBundling);
    }
}
