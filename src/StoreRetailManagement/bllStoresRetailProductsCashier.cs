/*
 * Backs the store POS cashier: it checks and reads the operator's on-duty state and loads products
 * and bundles for sale. It also reads member and coupon details, asks the data layer for discount,
 * MaLing and price-edit limits, gets the largest order id, and saves a complete retail order.
 * Every data call goes to one data-access object picked in the constructor from SysCmnVar.DataTag,
 * MYSQL in any case for MySql and anything else for MsSql. Five methods instead return grid column
 * headers read per user from bllSysuserFiledLimits. Values pass through without checks or changes.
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
using SYS.Factory.StoreRetailManagement;
using SYS.Bll.SysBase;

namespace SYS.Bll.StoreRetailManagement
{
    public class bllStoresRetailProductsCashier
    {
        /// <summary>
        /// Assigned only in the constructor; every data method uses this instance.
        /// </summary>
        private readonly iStoresRetailProductsCashier dacObj;

        public bllStoresRetailProductsCashier()
        {
            // A null DataTag throws NullReferenceException; the cast throws InvalidCastException
            // if the object lacks iStoresRetailProductsCashier.
            if (SysCmnVar.DataTag.ToUpper() == "MYSQL")
                dacObj = (iStoresRetailProductsCashier)facStoresRetailProductsCashier.CreateObject("MySql.StoreRetailManagement.dacmyStoresRetailProductsCashier");
            else
                dacObj = (iStoresRetailProductsCashier)facStoresRetailProductsCashier.CreateObject("MsSql.StoreRetailManagement.dacmsStoresRetailProductsCashier");
        }
        #region 特卖商品管理
        /// <summary>
        /// Returns the data layer's string unchanged; the values it can take are defined there.
        /// </summary>
        public string IsExitsPosOperOnDuty(string spOperID)
        {
            return dacObj.IsExitsPosOperOnDuty(spOperID);
        }

        /// <summary>
        /// Takes the same operator id as the check above but returns the on-duty rows as a table.
        /// </summary>
        public DataTable GetPosOperOnDuty(string spOperID)
        {
            return dacObj.GetPosOperOnDuty(spOperID);
        }
        /// <summary>
        /// One query model drives the product lookup; this class adds no filter.
        /// </summary>
        public DataTable GetStoresRetailProductsDataList(modPosRetailProductsQuery spProductQuery)
        {
            return dacObj.GetStoresRetailProductsDataList(spProductQuery);
        }


        /// <summary>
        /// 商品明细编辑表头
        /// </summary>
        public string GetStoresRetailProducts_EditProductsField(string spUserID)
        {
            bllSysuserFiledLimits bllObj = new bllSysuserFiledLimits();
            // Key for the cashier product edit grid, read for the user in spUserID.
            string spString = bllObj.GetSysUserFiledListJson("sp_StoresRetailProductsCashier_ProductEditField", spUserID);
            bllObj = null;
            return spString;
        }
        public string GetProductsField(string spUserID)
        {
            bllSysuserFiledLimits bllObj = new bllSysuserFiledLimits();
            // Reads the product selection header list stored under a key not specific to the
            // cashier.
            string spString = bllObj.GetSysUserFiledListJson("sp_Selproducts_field", spUserID);
            bllObj = null;
            return spString;
        }
        public string GetStoreCouponField(string spUserID)
        {
            bllSysuserFiledLimits bllObj = new bllSysuserFiledLimits();
            string spString = bllObj.GetSysUserFiledListJson("sp_StoreCouponField", spUserID);
            bllObj = null;
            return spString;
        }
        public string GetPayMentField(string spUserID)
        {
            bllSysuserFiledLimits bllObj = new bllSysuserFiledLimits();
            string spString = bllObj.GetSysUserFiledListJson("sp_PayMent_field", spUserID);
            bllObj = null;
            return spString;
        }
        /// <summary>
        /// Both amounts arrive as strings and are passed unparsed; the data layer reads them and
        /// returns its result as a string.
        /// </summary>
        public string GetAllowMaxOrderDisCount(string spNowMoney, string spDiscountMonth)
        {
            return dacObj.GetAllowMaxOrderDisCount(spNowMoney, spDiscountMonth);
        }
        /// <summary>
        /// spNowMoney stays a string here; parsing and the result are left to the data layer.
        /// </summary>
        public string GetIsMaLingValueToMax(string spNowMoney)
        {
            return dacObj.GetIsMaLingValueToMax(spNowMoney);

        }
        /// <summary>
        /// The answer depends on both the store agency and the POS user, each passed unchanged.
        /// </summary>
        public string GetNowIsAllowEditProductPrice(string spStoresTissue, string spPosUserID)
        {
            return dacObj.GetNowIsAllowEditProductPrice(spStoresTissue, spPosUserID);
        }
        /// <summary>
        /// Two lookups exist for a card number: this one returns a string from the data layer, the
        /// next a DataTable.
        /// </summary>
        public string GetStoresRetailMembershipInfo_Json(string spMemberCardNumber)
        {
            return dacObj.GetStoresRetailMembershipInfo_Json(spMemberCardNumber);
        }
        public DataTable GetStoresRetailMembershipInfoDt(string spMemberCardNumber)
        {
            return dacObj.GetStoresRetailMembershipInfoDt(spMemberCardNumber);
        }

        /// <summary>
        /// A coupon is identified by three strings (code, barcode, validation value) forwarded
        /// together; the Dt variant below takes the same three.
        /// </summary>
        public string GetStoresCouponCodeInfo_Json(string spCouponCode, string spCouponbarcode, string spCouponvalidation)
        {
            return dacObj.GetStoresCouponCodeInfo_Json(spCouponCode, spCouponbarcode, spCouponvalidation);
        }
        public DataTable GetStoresCouponCodeInfoDt(string spCouponCode, string spCouponbarcode, string spCouponvalidation)
        {
            return dacObj.GetStoresCouponCodeInfoDt(spCouponCode, spCouponbarcode, spCouponvalidation);
        }

        /// <summary>
        /// The id is scoped by POS agency and user; the caller gets the data layer's string
        /// unchanged.
        /// </summary>
        public string GetMaxPosRetailMainOrder_id(string spPosTissueID, string spPosUserID)
        {
            return dacObj.GetMaxPosRetailMainOrder_id(spPosTissueID, spPosUserID);
        }

        /// <summary>
        /// Saves one order from six parts in a single call: header, product lines, bundle lines,
        /// the spMoneyMoth list, delivery receiving info and spCouponWithover records. How these
        /// are stored together is decided by the data layer, and its string comes back as is.
        /// </summary>
        public String AddSavePosRetailMainOrder(modPosRetailMainOrder spMainOrder, IList<modPosRetailMainOrder_Products> spProductList, IList<modPosRetailMainOrder_ProductBundling> spBundlingProductList, IList<modPosRetailMainOrderMoneyMoth> spMoneyMoth, modPosRetailDeliveryReceivingInfo spReceivingInfo, IList<modStoresCouponWithoverRecord> spCouponWithover)
        {
            return dacObj.AddSavePosRetailMainOrder(spMainOrder, spProductList, spBundlingProductList, spMoneyMoth, spReceivingInfo, spCouponWithover);
        }

        /// <summary>
        /// The same query model type as the product lookup is used here for bundles.
        /// </summary>
        public DataTable GetStoresRetailProductBundlingDataList(modPosRetailProductsQuery spProductBundling)
        {
            return dacObj.GetStoresRetailProductBundlingDataList(spProductBundling);
        }

        /// <summary>
        /// 捆绑商品明细编辑表头
        /// </summary>
        public string GetStoresRetailProducts_ProductBundlingEditField(string spUserID)
        {
            bllSysuserFiledLimits bllObj = new bllSysuserFiledLimits();
            // Key for the bundle edit grid at the cashier, separate from the product edit key.
            string spString = bllObj.GetSysUserFiledListJson("sp_StoresRetailProductsCashier_ProductBundlingEditField", spUserID);
            bllObj = null;
            return spString;
        }

        #endregion
    }
}
