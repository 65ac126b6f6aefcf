/*
 * Business layer for store membership-price adjustment documents, with every data call forwarded
 * to one iStoresAadjustMembershipPrice implementation chosen in the constructor from
 * SysCmnVar.DataTag. Writes (modify-save, audit and delete) return strings from the data layer
 * rather than counts or flags, so callers must interpret that text. Document lists and product
 * lists are fetched separately, and the product calls take the document id plus OperTissueID.
 * Field-list methods build a new bllSysuserFiledLimits per call and pass both a fixed key and the
 * caller's user id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Interface.StoreManagement;
using SYS.Cmn;
using SYS.Model.StoreManagement;

 
namespace SYS.Bll.StoreManagement
{
    public class bllStoresAadjustMembershipPrice
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        private readonly SYS.Interface.StoreManagement.iStoresAadjustMembershipPrice dacObj;

        public bllStoresAadjustMembershipPrice()
        {
            string DataTag = SYS.Cmn.SysCmnVar.DataTag;
            // MYSQL in any letter case selects the MySql dacmy class, and all other tags select
            // SQL Server. ToUpper on a null DataTag throws NullReferenceException.
            if (DataTag.ToUpper() == "MYSQL")
                dacObj = (iStoresAadjustMembershipPrice)SYS.Factory.StoreManagement.facStoresAadjustMembershipPrice.CreateObject("MySql.StoreManagement.dacmyStoresAadjustMembershipPrice");
            else
                dacObj = (iStoresAadjustMembershipPrice)SYS.Factory.StoreManagement.facStoresAadjustMembershipPrice.CreateObject("MsSql.StoreManagement.dacmsStoresAadjustMembershipPrice");
        }

        /// <summary>
        /// 获得调整会员价商品列表
        /// </summary>
        /// <param name="spProductsQuery"></param>
        /// <returns></returns>
        public DataTable GetStoresAadjustMembershipPriceProductsDataList(SYS.Model.ProductsComm.modProductskQuery spProductsQuery)
        {
            // This takes the shared product query type, and the data layer does the filtering.
            return dacObj.GetStoresAadjustMembershipPriceProductsDataList(spProductsQuery);
        }

        /// <summary>
        /// 获取SP_StoresAadjustMembershipPricing_Product（调整商店会员价商品编辑字段）
        /// </summary>
        /// <returns></returns>
        public string GetStoresAadjustMembershipPricing_ProductEditField(string spUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // Both the edit key and spUserID are passed, so the returned field list can differ per
            // user.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StoresAadjustMembershipPricing_ProductEditField", spUserID);
            bllFiledLimits = null;
            return strPF;
        }

        /// <summary>
        /// 门店商品调价单商品重审后内容编辑
        /// </summary>
        /// <param name="spAadjustMembershipPrice_id"></param>
        /// <param name="OperTissueID"></param>
        /// <returns></returns>
        public DataTable GetModifyAuditStoresAadjustMembershipPriceProductsDataList(string spAadjustMembershipPrice_id, string OperTissueID)
        {
            // This loads the products of one document for re-editing, forwarding the id and
            // OperTissueID unchanged.
            return dacObj.GetModifyAuditStoresAadjustMembershipPriceProductsDataList(spAadjustMembershipPrice_id, OperTissueID);
        }

        /// <summary>
        /// 门店商品调价单商品重审后内容编辑
        /// </summary>
        /// <param name="spModPricing"></param>
        /// <param name="spProductList"></param>
        /// <param name="spTag"></param>
        /// <returns></returns>
        public string ModifySaveStoresAadjustMembershipPrice(modStoresAadjustMembershipPrice spModPricing, IList<modStoresAadjustMembershipPrice_Product> spProductList, string spTag)
        {
            // spTag is forwarded with the header and product list, and the data layer gives it
            // meaning and produces the returned string.
            return dacObj.ModifySaveStoresAadjustMembershipPrice(spModPricing, spProductList, spTag);
        }
        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="spModPricing"></param>
        /// <returns></returns>
        public string AuditStoresAadjustMembershipPriceProductsDataList(modStoresAadjustMembershipPrice spModPricing)
        {
            // Only the header model is sent, and the audit outcome comes back as a string.
            return dacObj.AuditStoresAadjustMembershipPriceProductsDataList(spModPricing);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="spAadjustMembershipPrice_id"></param>
        /// <returns></returns>
        public string DeleteSaveStoresAadjustMembershipPriceProducts(string spAadjustMembershipPrice_id)
        {
            // The delete uses the document id alone and returns the data layer's string.
            return dacObj.DeleteSaveStoresAadjustMembershipPriceProducts(spAadjustMembershipPrice_id);
        }

        /// <summary>
        /// 数据列表
        /// </summary>
        /// <param name="spmodQuery"></param>
        /// <returns></returns>
        public DataTable GetStoresAadjustMembershipPricingDataList(SYS.Model.StoreManagement.modStoresAadjustMembershipPriceQuery spmodQuery)
        {
            // The document query model is the only filter.
            return dacObj.GetStoresAadjustMembershipPricingDataList(spmodQuery);
        }
        /// <summary>
        /// 获取SP_StoresAadjustMembershipPricing（字段）
        /// </summary>
        /// <returns></returns>
        public string GetStoresAadjustMembershipPricingShowField(string spUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This follows the same per-user helper pattern with the document list key.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StoresAadjustMembershipPricingShowField", spUserID);
            bllFiledLimits = null;
            return strPF;
        }



        /// <summary>
        /// 调价单商品查询数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetStoresAadjustMembershipPricing_ProductsQuery(SYS.Model.StoreManagement.modStoresAadjustMembershipPriceQuery spmodQuery, SYS.Model.ProductsComm.modProductskQuery spProductQuery)
        {
            // A document query and a product query are combined in one call, and both are
            // forwarded unchanged.
            return dacObj.GetStoresAadjustMembershipPricing_ProductsQuery(spmodQuery, spProductQuery);
        }

        /// <summary>
        /// 调价单商品列表数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetStoresAadjustMembershipPricing_ProductListDataList(string spAadjustMembershipPrice_id, string OperTissueID)
        {
            // This takes the same id and OperTissueID pair as the re-edit query but makes a
            // separate data-layer call.
            return dacObj.GetStoresAadjustMembershipPricing_ProductListDataList(spAadjustMembershipPrice_id, OperTissueID);
        }

        /// <summary>
        /// 获取SP_StoresAadjustMembershipPricing_Product（字段）
        /// </summary>
        /// <returns></returns>
        public string GetStoresAadjustMembershipPricing_ProductField(string spUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This follows the same per-user helper pattern with the product list key.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StoresAadjustMembershipPricing_ProductField", spUserID);
            bllFiledLimits = null;
            return strPF;
        }



    }
}
