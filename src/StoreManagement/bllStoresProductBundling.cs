/*
 * Manages store product bundles: pick products, add or modify a bundle, delete, audit and stop it,
 * and list bundles. Data calls go to one data-access object selected in the constructor by
 * SysCmnVar.DataTag, MYSQL in any letter case for MySql and anything else for MsSql. Three methods
 * return grid column headers read per user from bllSysuserFiledLimits, each under its own key.
 * Results from the data layer come back unchanged.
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
    public class bllStoresProductBundling
    {
        /// <summary>
        /// Set only in the constructor; all data methods share it.
        /// </summary>
        private readonly iStoresProductBundling dacObj;

        public bllStoresProductBundling()
        {
            // A null DataTag throws NullReferenceException; the cast throws InvalidCastException
            // if the created object lacks iStoresProductBundling.
            if (SysCmnVar.DataTag.ToUpper() == "MYSQL")
                dacObj = (iStoresProductBundling)facStoresProductBundling.CreateObject("MySql.StoreManagement.dacmyStoresProductBundling");
            else
                dacObj = (iStoresProductBundling)facStoresProductBundling.CreateObject("MsSql.StoreManagement.dacmsStoresProductBundling");
        }
        public DataTable GetStoresProductBundling_ProductDataList(modProductskQuery spProductsQuery)
        {
            return dacObj.GetStoresProductBundling_ProductDataList(spProductsQuery);
        }

        /// <summary>
        /// 电脑客产品明细筛选表头
        /// </summary>
        public string GetStoresProductsBundling_ScreeningProductField(string spUserID)
        {
            bllSysuserFiledLimits bllObj = new bllSysuserFiledLimits();
            // Key for the product screening grid; the edit grid below uses a different key.
            string spString = bllObj.GetSysUserFiledListJson("sp_StoresProductsBundling_ScreeningProductField", spUserID);
            bllObj = null;
            return spString;
        }
        /// <summary>
        /// 电脑客产品明细编辑表头
        /// </summary>
        public string GetStoresProductsBundling_EditProductField(string spUserID)
        {
            bllSysuserFiledLimits bllObj = new bllSysuserFiledLimits();
            // Key for the product edit grid, read for the user in spUserID.
            string spString = bllObj.GetSysUserFiledListJson("sp_StoresProductsBundling_EditProductField", spUserID);
            bllObj = null;
            return spString;
        }

        /// <summary>
        /// A bundle is looked up by spBundlingCode, the same code DeleteStoresProductBundling
        /// takes.
        /// </summary>
        public DataTable GetModifyAuditStoresProductBundling_ProductDataList(string spBundlingCode)
        {
            return dacObj.GetModifyAuditStoresProductBundling_ProductDataList(spBundlingCode);
        }

        /// <summary>
        /// Takes a list of bundle rows rather than a header plus lines, so one call may carry
        /// several entries; spTag is passed on unchanged.
        /// </summary>
        public String AddAndModifyStoresProductBundling(IList<modStoresProductBundling> spProductBundlingList, string spTag)
        {
            return dacObj.AddAndModifyStoresProductBundling(spProductBundlingList, spTag);
        }


        public String DeleteStoresProductBundling(string spBundlingCode)
        {
            return dacObj.DeleteStoresProductBundling(spBundlingCode);
        }

        /// <summary>
        /// Audit and stop each take a single bundle model and return the data layer's string as is.
        /// </summary>
        public String AuditSaveStoresProductBundling(modStoresProductBundling spAuditBundling)
        {
            return dacObj.AuditSaveStoresProductBundling(spAuditBundling);
        }

        public String StopSaveStoresProductBundling(modStoresProductBundling spBundling)
        {
            return dacObj.StopSaveStoresProductBundling(spBundling);
        }

        /// <summary>
        /// The query model is forwarded unchanged as the only filter for the bundle list.
        /// </summary>
        public DataTable GetStoresProductBundlingShowDataList(modStoresProductBundlingQuery spProductBundling)
        {
            return dacObj.GetStoresProductBundlingShowDataList(spProductBundling);
        }

        /// <summary>
        /// 捆绑商品列表表头
        /// </summary>
        public string GetStoresProductsBundlingShowField(string spUserID)
        {
            bllSysuserFiledLimits bllObj = new bllSysuserFiledLimits();
            // Key for the bundle list grid, separate from the screening and edit keys.
            string spString = bllObj.GetSysUserFiledListJson("sp_StoresProductsBundlingShowField", spUserID);
            bllObj = null;
            return spString;
        }
    }
}
