/*
 * Supports store retail price adjustment orders: product selection, editing and saving an order
 * with its product lines, audit, deletion, listing, and a query of past prices. Data calls go to
 * one data-access object chosen in the constructor from SysCmnVar.DataTag; MYSQL in any case picks
 * the MySql class and anything else the MsSql one. Four methods return grid column headers
 * instead, each reading per-user field settings from bllSysuserFiledLimits under its own key. No
 * method checks or changes what it passes on.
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
using SYS.Factory.StoreManagement;
using SYS.Bll.SysBase;

namespace SYS.Bll.StoreManagement
{
    public class bllStoresAadjustRetailPrice
    {
        /// <summary>
        /// Assigned only in the constructor; each data method uses this same instance.
        /// </summary>
        private readonly iStoresAadjustRetailPrice dacObj;

        public bllStoresAadjustRetailPrice()
        {
            // A null DataTag throws NullReferenceException; the cast throws InvalidCastException
            // if the object lacks iStoresAadjustRetailPrice.
            if (SysCmnVar.DataTag.ToUpper() == "MYSQL")
                dacObj = (iStoresAadjustRetailPrice)facStoresAadjustRetailPrice.CreateObject("MySql.StoreManagement.dacmyStoresAadjustRetailPrice");
            else
                dacObj = (iStoresAadjustRetailPrice)facStoresAadjustRetailPrice.CreateObject("MsSql.StoreManagement.dacmsStoresAadjustRetailPrice");
        }

        /// <summary>
        /// The product query model goes to the data layer as is; this class adds no filtering.
        /// </summary>
        public DataTable GetStoresAadjustRetailPriceProductsDataList(modProductskQuery spProductsQuery)
        {
            return dacObj.GetStoresAadjustRetailPriceProductsDataList(spProductsQuery);
        }

        /// <summary>
        /// 电脑客产品明细编辑表头
        /// </summary>
        public string GetStoresAadjustRetailPricing_ProductEditField(string spUserID)
        {
            // Created per call and not shared, so header requests keep no state in this class.
            bllSysuserFiledLimits bllObj = new bllSysuserFiledLimits();
            // This key names the product edit grid; each header method below reads a different
            // key.
            string spString = bllObj.GetSysUserFiledListJson("sp_StoresAadjustRetailPricing_ProductEditField", spUserID);
            bllObj = null;
            return spString;
        }
        /// <summary>
        /// Both the order id and OperTissueID go to the data layer unchanged.
        /// </summary>
        public DataTable GetModifyAuditStoresAadjustRetailPriceProductsDataList(string spAadjustRetailPrice_id, string OperTissueID)
        {
            return dacObj.GetModifyAuditStoresAadjustRetailPriceProductsDataList(spAadjustRetailPrice_id, OperTissueID);
        }

        /// <summary>
        /// spTag is forwarded unchanged with the header and product list; the values it accepts are
        /// set by the data layer, and the returned string comes back as is.
        /// </summary>
        public String ModifySaveStoresAadjustRetailPrice(modStoresAadjustRetailPrice spModPricing, IList<modStoresAadjustRetailPrice_Product> spProductList, string spTag)
        {
            return dacObj.ModifySaveStoresAadjustRetailPrice(spModPricing, spProductList, spTag);
        }

        /// <summary>
        /// Audit takes only the header model; no product lines are passed in here.
        /// </summary>
        public String AuditStoresAadjustRetailPriceProductsDataList(modStoresAadjustRetailPrice spModPricing)
        {
            return dacObj.AuditStoresAadjustRetailPriceProductsDataList(spModPricing);
        }

        /// <summary>
        /// Deletes by order id alone and returns the data layer's string without interpretation.
        /// </summary>
        public String DeleteSaveStoresAadjustRetailPriceProducts(string spAadjustRetailPrice_id)
        {
            return dacObj.DeleteSaveStoresAadjustRetailPriceProducts(spAadjustRetailPrice_id);
        }

        /// <summary>
        /// The query model is the only filter; paging or sorting, if any, is handled below this
        /// class.
        /// </summary>
        public DataTable GetStoresAadjustRetailPricingDataList(modStoresAadjustRetailPriceQuery spmodQuery)
        {
            return dacObj.GetStoresAadjustRetailPricingDataList(spmodQuery);
        }

        /// <summary>
        /// 调价单主表表头
        /// </summary>
        public string GetStoresAadjustRetailPricingShowField(string spUserID)
        {
            bllSysuserFiledLimits bllObj = new bllSysuserFiledLimits();
            // Key for the order header grid, read for the user in spUserID.
            string spString = bllObj.GetSysUserFiledListJson("sp_StoresAadjustRetailPricingShowField", spUserID);
            bllObj = null;
            return spString;
        }

        public DataTable GetStoresAadjustRetailPricing_ProductListDataList(string spAadjustRetailPrice_id, string OperTissueID)
        {
            return dacObj.GetStoresAadjustRetailPricing_ProductListDataList(spAadjustRetailPrice_id, OperTissueID);
        }

        /// <summary>
        /// 调价单产品表头
        /// </summary>
        public string GetStoresAadjustRetailPricing_ProductField(string spUserID)
        {
            bllSysuserFiledLimits bllObj = new bllSysuserFiledLimits();
            // Key for the order product grid, distinct from the edit grid key used above.
            string spString = bllObj.GetSysUserFiledListJson("sp_StoresAadjustRetailPricing_ProductField", spUserID);
            bllObj = null;
            return spString;
        }

        /// <summary>
        /// An order query and a product query are passed together in one call, so the history
        /// lookup can use filters from both.
        /// </summary>
        public DataTable GetStoresAadjustRetailPricing_ProductHistoryPriceQuery(modStoresAadjustRetailPriceQuery spmodQuery,modProductskQuery spProductsQuery)
        {
            return dacObj.GetStoresAadjustRetailPricing_ProductHistoryPriceQuery(spmodQuery, spProductsQuery);
        }

        /// <summary>
        /// 产品历史调价表头
        /// </summary>
        public string GetStoresAadjustRetailPricing_ProductHistoryPriceQueryField(string spUserID)
        {
            bllSysuserFiledLimits bllObj = new bllSysuserFiledLimits();
            // The key wording (QueryHistoryPriceField) differs from the method name; the header
            // list returned is the one stored under this key.
            string spString = bllObj.GetSysUserFiledListJson("sp_StoresAadjustRetailPricing_QueryHistoryPriceField", spUserID);
            bllObj = null;
            return spString;
        }
    }
}
