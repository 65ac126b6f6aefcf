/*
 * Business layer for batch-created coupons. The constructor picks a MySQL or SQL Server
 * data-access object through the factory, based on SysCmnVar.DataTag. Each data method passes its
 * arguments straight to that object and returns its result unchanged. The methods cover header and
 * detail reads and writes, code and barcode checks, delete and audit, issuing, and combined
 * queries. The Get...ShowField methods never touch the data-access object: each creates a
 * bllSysuserFiledLimits and asks it for a JSON field list, keyed by a fixed string and the user
 * id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SYS.Interface.StoreManagement;
using SYS.Factory.StoreManagement;
using SYS.Model.StoreRetailManagement;
using SYS.Model.StoreManagement;

namespace SYS.Bll.StoreManagement
{
    /// <summary>
    /// 批量创建卡券
    /// </summary>
    public class bllStoresCouponBathCreate
    {
        /// <summary>
        /// Set once in the constructor and readonly afterwards. Every data call in this class goes
        /// through it, so its concrete type decides which database dialect runs.
        /// </summary>
        private readonly iStoresCouponBathCreate dacObj;
        public bllStoresCouponBathCreate()
        {
            // DataTag must be non-null, because ToUpper is called on it. The comparison ignores
            // case, so "mysql" and "MySql" both pick the MySQL class. Any other value, including
            // an empty string, falls through to the SQL Server class. If the factory returns an
            // object that does not implement iStoresCouponBathCreate, the cast throws
            // InvalidCastException.
            string strdataTag = SYS.Cmn.SysCmnVar.DataTag;
            if (strdataTag.ToUpper() == "MYSQL")
                dacObj = (iStoresCouponBathCreate)facStoresCouponBathCreate.CreateObject("MySql.StoreManagement.dacmyStoresCouponBathCreate");
            else
                dacObj = (iStoresCouponBathCreate)facStoresCouponBathCreate.CreateObject("MsSql.StoreManagement.dacmsStoresCouponBathCreate");
        }

        #region 表头表体
        /// <summary>
        /// 获取表体列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DataTable GetCodeList(modStoresCouponCodeList model)
        {
            // Returns the detail code rows that match the model. Which fields of the model act as
            // filters is decided entirely by the data-access implementation.
            return dacObj.GetCodeList(model);
        }

        /// <summary>
        /// 获取表头
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DataTable GetList(modStoresCouponBathCreate model)
        {
            // Returns the header rows for the model. The table is not reshaped or checked here.
            return dacObj.GetList(model);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int AddCode(modStoresCouponBathCreate model, List<modStoresCouponCodeList> modelList)
        {
            // The header and its code list go to the data layer in one call, so both are written
            // together. The int result is passed back without being read here.
            return dacObj.AddCode(model, modelList);
        }
        /// <summary>
        /// 编辑修改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int UpdateCode(modStoresCouponBathCreate model, List<modStoresCouponCodeList> modelList)
        {
            // Same pairing as AddCode: the header and its full code list are handed over together
            // for the data layer to update.
            return dacObj.UpdateCode(model, modelList);
        }
        #endregion 表头表体

        #region 代用券批量创建
        /// <summary>
        /// 卡券批量创建 列表
        /// </summary>
        /// <param name="spUserID">用户名</param>
        /// <returns></returns>
        public string GetStoresCouponBathCreateShowField(string spUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits SysUserFileBll = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // The fixed key selects the field set for the batch-create list screen. The query
            // screen below uses a different key, so the two screens can show different columns for
            // the same user.
            string Jsonstr = SysUserFileBll.GetSysUserFiledListJson("sp_StoresCouponBathCreateShowField", spUserID);
            SysUserFileBll = null;
            return Jsonstr;
        }

        /// <summary>
        /// 卡券批量创建 查询
        /// </summary>
        /// <param name="spUserID">用户名</param>
        /// <returns></returns>
        public string GetStoresCouponBathCreateQueryShowField(string spUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits SysUserFileBll = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            string Jsonstr = SysUserFileBll.GetSysUserFiledListJson("sp_StoresCouponBathCreateQueryShowField", spUserID);
            SysUserFileBll = null;
            return Jsonstr;
        }

        /// <summary>
        /// 是否存在该卡券编码 是否已批量创建
        /// </summary>
        /// <param name="CouponCode"></param>
        /// <returns></returns>
        public bool existCouponCode(string CouponCode)
        {
            // AddCode and UpdateCode do not call this check. A caller that needs unique coupon
            // codes must call it before saving.
            return dacObj.existCouponCode(CouponCode);
        }

        /// <summary>
        /// 是否存在该卡券条码 是否已批量创建
        /// </summary>
        /// <param name="Couponbarcode"></param>
        /// <returns></returns>
        public bool existCouponbarcode(string Couponbarcode)
        {
            // Same pattern as existCouponCode, but for the barcode column. It is also not called
            // by the save methods here.
            return dacObj.existCouponbarcode(Couponbarcode);
        }

        /// <summary>
        /// 删除未保存的批量创建卡券
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Delete(modStoresCouponBathCreate model)
        {
            // The model is forwarded whole. The data layer decides which record is removed and
            // what the returned count means.
            return dacObj.Delete(model);
        }


        /// <summary>
        /// 提交审核批量创建卡券
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Audit(modStoresCouponBathCreate model)
        {
            // Audit takes only the header model. Any change to the detail codes must already be
            // saved through AddCode or UpdateCode.
            return dacObj.Audit(model);
        }
        #endregion 代用券批量创建
      
        #region 代用券发行
        /// <summary>
        /// 卡券发行 列表
        /// </summary>
        /// <param name="spUserID">用户名</param>
        /// <returns></returns>
        public string GetShoppingIssuingShowField(string spUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits SysUserFileBll = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            string Jsonstr = SysUserFileBll.GetSysUserFiledListJson("sp_ShoppingIssuingShowField", spUserID);
            SysUserFileBll = null;
            // The issue list screen has its own key, separate from the issue create screen below.
            return Jsonstr;
        }

        /// <summary>
        /// 卡券发行 创建
        /// </summary>
        /// <param name="spUserID">用户名</param>
        /// <returns></returns>
        public string GetShoppingIssuingCreateShowField(string spUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits SysUserFileBll = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            string Jsonstr = SysUserFileBll.GetSysUserFiledListJson("sp_ShoppingIssuingCreateField", spUserID);
            SysUserFileBll = null;
            return Jsonstr;
        }

        /// <summary>
        /// 选择扇区订单列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DataTable GetPosRetailMainOrderList(modPosRetailMainOrder model)
        {
            // Takes a modPosRetailMainOrder model rather than a coupon model, and forwards it
            // unchanged.
            return dacObj.GetPosRetailMainOrderList(model);
        }


        /// <summary>
        /// 获取代用券批量发行列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DataTable GetStoresCouponBathCreateList(modStoresCouponBathCreate model, string Remoney)
        {
            // Remoney is passed to the data layer as a plain string. It is not parsed or checked
            // here.
            return dacObj.GetStoresCouponBathCreateList(model, Remoney);
        }

        /// <summary>
        /// 发行
        /// </summary>
        /// <param name="modellist"></param>
        /// <returns></returns>
        public int Save(List<modStoresCouponRelease> modellist)
        {
            // The whole release list is issued in one data-layer call. An empty list is forwarded
            // as is.
            return dacObj.Save(modellist);
        }

        #endregion 代用券发行

        #region 代用券综合查询
        /// <summary>
        /// 卡券综合查询
        /// </summary>
        /// <param name="spUserID">用户名</param>
        /// <returns></returns>
        public string GetShoppingIntegratedQueryShowField(string spUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits SysUserFileBll = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This key is for the coupon combined query. The next method uses a separate key for
            // the code-level query.
            string Jsonstr = SysUserFileBll.GetSysUserFiledListJson("sp_ShoppingIntegratedQueryShowField", spUserID);
            SysUserFileBll = null;
            return Jsonstr;
        }

        /// <summary>
        /// 卡券代码综合查询
        /// </summary>
        /// <param name="spUserID">用户名</param>
        /// <returns></returns>
        public string GetShoppingIntegratedCodeQueryShowField(string spUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits SysUserFileBll = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            string Jsonstr = SysUserFileBll.GetSysUserFiledListJson("sp_ShoppingIntegratedCodeQueryShowField", spUserID);
            SysUserFileBll = null;
            return Jsonstr;
        }

        /// <summary>
        /// 获取卡券发行列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DataTable GetStoresCouponIntegratedQuery(modStoresCouponBathCreate model)
        {
            // Uses the same header model type as GetList, but calls a separate data-layer query.
            return dacObj.GetStoresCouponIntegratedQuery(model);
        }
        #endregion 代用券综合查询
    }
}
