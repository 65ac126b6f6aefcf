/*
 * Business-layer facade for store price-adjustment orders, which come in four detail kinds:
 * individual products, categories, product brands and main suppliers. Reads, saves, audits,
 * deletes and stops are forwarded unchanged to a data-access object chosen once in the constructor
 * by the global data tag. Field lists for the editing and display grids come from
 * bllSysuserFiledLimits, keyed per kind and per user. GetStoresProductsOnSale_DetailField chooses
 * its key from the same adjustment-type code that the detail and delete methods pass to the data
 * layer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Bll.SysBase;
using SYS.Model.ProductsComm;
using SYS.Model.StoreManagement;

namespace SYS.Bll.StoreManagement
{
    public class bllStoresProductsOnSale
    {
        /// <summary>
        /// Readonly data-access object shared by every data method and set only in the constructor.
        /// </summary>
        private readonly SYS.Interface.StoreManagement.iStoresProductsOnSale dacObj;
        public bllStoresProductsOnSale()
        {
            string SysDataTag = SysCmnVar.DataTag;

            // Only "MYSQL", in any letter case, selects the MySql implementation, whose type name
            // uses the dacmy prefix; any other value selects the dacms type. A null tag throws on
            // ToUpper.
            if (SysDataTag.ToUpper() == "MYSQL")
            {
                dacObj = (SYS.Interface.StoreManagement.iStoresProductsOnSale)SYS.Factory.StoreManagement.facStoresProductsOnSale.CreateObject("MySql.StoreManagement.dacmyStoresProductsOnSale");
            }
            else
            {
                // The cast throws InvalidCastException if the created object does not implement
                // iStoresProductsOnSale.
                dacObj = (SYS.Interface.StoreManagement.iStoresProductsOnSale)SYS.Factory.StoreManagement.facStoresProductsOnSale.CreateObject("MsSql.StoreManagement.dacmsStoresProductsOnSale");
            }
        }

        #region 获取调价明细产品信息
        /// <summary>
        /// 获取调价明细产品信息
        /// </summary>
        /// <param name="spProductsQuery">查询条件</param>
        /// <returns></returns>
        public DataTable GetStoresProductsOnSaleProductsDataList(modProductskQuery spProductsQuery) 
        {
            // Product detail rows for an adjustment order, filtered by the shared product query
            // model.
            return dacObj.GetStoresProductsOnSaleProductsDataList(spProductsQuery);
        }
        #endregion

        #region 修改审核
        /// <summary>
        /// 修改审核
        /// </summary>
        /// <param name="StoresProductsOnSale_id">调价单ID</param>
        /// <param name="OperTissueID">当前操作机构</param>
        /// <returns></returns>
        public DataTable GetModifyAuditStoresProductsOnSaleDataList(String StoresProductsOnSale_id, String OperTissueID, string spOnSaleActiveType)
        {
            // Loads one order for modify or audit. The order ID, organization ID and adjustment
            // type are all passed through unchanged.
            return dacObj.GetModifyAuditStoresProductsOnSaleDataList(StoresProductsOnSale_id, OperTissueID, spOnSaleActiveType);
        }
        #endregion

        #region 获取指派编辑的产品字段

        /// <summary>
        /// 获取指派编辑的产品字段
        /// </summary>
        /// <returns></returns>
        public string GetStoresProductsOnSale_ProductEditField(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // Each call makes a new field-limits helper; this key names the product editing grid.
            string resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_StoresProductsOnSale_ProductEditField", spUserID);
            spFiledLimitsBll = null;
            return resultStr;
        }
        #endregion

        #region 获取查询字段
        /// <summary>
        /// 获取查询字段
        /// </summary>
        /// <returns></returns>
        public string GetStoresProductsOnSaleShowField(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // Key for the order list grid, as opposed to the per-kind editing keys.
            string resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_StoresProductsOnSaleShowField", spUserID);
            spFiledLimitsBll = null;
            return resultStr;
        }
        #endregion

        #region 保存新增/修改的调价单
        /// <summary>
        /// 保存新增/修改的调价单
        /// </summary>
        /// <param name="spOnSaleOrder">调价主表信息</param>
        /// <param name="spProductList">调价产品集合</param>
        /// <param name="spTag">标识新增或修改的标签 1为新增</param>
        /// <returns></returns>
        public string AddModifySaveStoresProductsOnSale_Products(modStoresProductsOnSale spOnSaleOrder, IList<modStoresProductsOnSale_Products> spProductList, string spTag)
        {
            // The header and product lines go to the data layer in one call, spTag is passed along
            // with them, and the returned string is handed back as is.
            return dacObj.AddModifySaveStoresProductsOnSale_Products(spOnSaleOrder, spProductList, spTag);
        }
        #endregion

        #region 门店调价单列表
        /// <summary>
        /// 门店调价单列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetStoresProductsOnSaleDataList(modStoresProductsOnSale spOrderQuery) 
        {
            // Order list filtered by a header model used as the query object.
            return dacObj.GetStoresProductsOnSaleDataList(spOrderQuery);
        }
        #endregion

        #region 类别调价单方面
        #region 获取类别调价明细
        /// <summary>
        /// 获取类别调价明细
        /// </summary>
        /// <param name="spCategoriesQuery">查询条件</param>
        /// <returns></returns>
        public DataTable GetStoresProductsOnSale_CategoriesDataList(modStoresProductsOnSale_EditQuery spCategoriesQuery)
        {
            // Category detail uses the edit-query model, as the brand and supplier detail methods
            // do, rather than the product query model.
            return dacObj.GetStoresProductsOnSale_CategoriesDataList(spCategoriesQuery);
        }
        #endregion

        #region 获取指派编辑的类别字段

        /// <summary>
        /// 获取指派编辑的类别字段
        /// </summary>
        /// <returns></returns>
        public string GetStoresProductsOnSale_CategoriesEditField(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // Category editing grid key, read for the given user.
            string resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_StoresProductsOnSale_CategoriesEditField", spUserID);
            spFiledLimitsBll = null;
            return resultStr;
        }
        #endregion

        #region 保存新增/修改的类别调价单
        /// <summary>
        /// 保存新增/修改的类别调价单
        /// </summary>
        /// <param name="spOnSaleOrder">调价主表信息</param>
        /// <param name="spCategoriesList">调价类别</param>
        /// <param name="spTag">标识新增或修改的标签 1为新增</param>
        /// <returns></returns>
        public string AddModifySaveStoresProductsOnSale_Categories(modStoresProductsOnSale spOnSaleOrder, IList<modStoresProductsOnSale_Categories> spCategoriesList, string spTag)
        {
            // Same save contract as the product version, with category rows as the body.
            return dacObj.AddModifySaveStoresProductsOnSale_Categories(spOnSaleOrder, spCategoriesList, spTag);
        }
        #endregion
        #endregion

        #region 品牌调价
        #region 获取品牌预约调价明细
        /// <summary>
        /// 获取品牌预约调价明细
        /// </summary>
        /// <param name="spBrandQuery">查询条件</param>
        /// <returns></returns>
        public DataTable GetStoresProductsOnSale_ProductBrandDataList(modStoresProductsOnSale_EditQuery spBrandQuery)
        {
            // Brand detail rows, filtered by the shared edit-query model.
            return dacObj.GetStoresProductsOnSale_ProductBrandDataList(spBrandQuery);
        }
        #endregion

        #region 获取指派编辑的品牌字段

        /// <summary>
        /// 获取指派编辑的品牌字段
        /// </summary>
        /// <returns></returns>
        public string GetStoresProductsOnSale_ProductBrandEditField(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // Brand editing grid key, read for the given user.
            string resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_StoresProductsOnSale_ProductBrandEditField", spUserID);
            spFiledLimitsBll = null;
            return resultStr;
        }
        #endregion

        #region 保存新增/修改的品牌调价
        /// <summary>
        /// 保存新增/修改的品牌调价
        /// </summary>
        /// <param name="spOnSaleOrder">用于保存主表信息</param>
        /// <param name="spProductBrandList">品牌调价表身</param>
        /// <param name="spTag">标识新增或主表</param>
        /// <returns></returns>
        public string AddModifySaveStoresProductsOnSale_ProductBrand(modStoresProductsOnSale spOnSaleOrder, IList<modStoresProductsOnSale_ProductBrand> spProductBrandList, string spTag)
        {
            // Same save contract as the product and category versions, with brand rows as the
            // body.
            return dacObj.AddModifySaveStoresProductsOnSale_ProductBrand(spOnSaleOrder, spProductBrandList, spTag);
        }
        #endregion
        #endregion
        #region 首选供应商方面
        #region 获取首选供应商价格预约调价明细
        /// <summary>
        /// 获取首选供应商价格预约调价明细
        /// </summary>
        /// <param name="spMainSuppliersQuery">查询条件</param>
        /// <returns></returns>
        public DataTable GetStoresProductsOnSale_MainSuppliersDataList(modStoresProductsOnSale_EditQuery spMainSuppliersQuery)
        {
            // Main-supplier detail rows, filtered by the shared edit-query model.
            return dacObj.GetStoresProductsOnSale_MainSuppliersDataList(spMainSuppliersQuery);
        }
        #endregion
        
        #region 获取指派编辑的首选供应商字段

        /// <summary>
        /// 获取指派编辑的首选供应商字段
        /// </summary>
        /// <returns></returns>
        public string GetStoresProductsOnSale_MainSuppliersEditField(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // Main-supplier editing grid key, read for the given user.
            string resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_StoresProductsOnSale_MainSuppliersEditField", spUserID);
            spFiledLimitsBll = null;
            return resultStr;
        }
        #endregion
        #region 保存新增/修的首选供应商调价
        /// <summary>
        /// 保存新增/修改的首选供应商调价
        /// </summary>
        /// <param name="spOnSaleOrder">用于保存主表信息</param>
        /// <param name="spMainSuppliersList">首选供应商调价表身</param>
        /// <param name="spTag">标识新增或主表</param>
        /// <returns></returns>
        public string AddModifySaveStoresProductsOnSale_MainSuppliers(modStoresProductsOnSale spOnSaleOrder, IList<modStoresProductsOnSale_MainSuppliers> spMainSuppliersList, string spTag)
        {
            // Fourth save variant, with main-supplier rows as the body; the header and spTag are
            // passed as in the other three.
            return dacObj.AddModifySaveStoresProductsOnSale_MainSuppliers(spOnSaleOrder, spMainSuppliersList, spTag);
        }
        #endregion
        #endregion

        #region 预约调价审核
        /// <summary>
        /// 预约价格调价审核
        /// </summary>
        /// <param name="spOnSaleOrder">调价单</param>
        /// <returns></returns>
        public string AuditSaveStoresProductsOnSale(modStoresProductsOnSale spOnSaleOrder)
        {
            // Audit takes the whole order model and returns the data layer's string unchanged.
            return dacObj.AuditSaveStoresProductsOnSale(spOnSaleOrder);
        }
        #endregion

        #region 批量删除指定所有预约价格调价
        /// <summary>
        /// 批量删除指定所有预约价格调价 
        /// </summary>
        /// <param name="spStoresProductsOnSale_id">调价单ID多个ID用逗号分划</param>
        /// <param name="spOnSaleActiveType">调整类型</param>
        /// <returns></returns>
        public string DeleteSaveStoresProductsOnSaleDataList(string spStoresProductsOnSale_id, string spOnSaleActiveType)
        {
            // The id list and adjustment type go to the data layer as they are; nothing is split
            // or validated here.
            return dacObj.DeleteSaveStoresProductsOnSaleDataList(spStoresProductsOnSale_id, spOnSaleActiveType);
        }
        #endregion

        #region 预约调价停用
        /// <summary>
        /// 预约调价停用
        /// </summary>
        /// <param name="spOnSaleOrder">需要停用的调价单</param>
        /// <returns></returns>
        public string StopSaveStoresProductsOnSale(modStoresProductsOnSale spOnSaleOrder)
        {
            // Stopping also takes the whole order model rather than just its ID.
            return dacObj.StopSaveStoresProductsOnSale(spOnSaleOrder);
        }
        #endregion 
        
        #region 获取全部调价指定字段信息
        /// <summary>
        /// 获取全部调价指定字段信息 
        /// </summary>
        /// <param name="spStoresProductsOnSale_id">调价单ID</param>
        /// <param name="spOnSaleActiveType">调整类型</param>
        /// <param name="OperTissueID">当前操作机构</param>
        /// <returns></returns>
        public DataTable GetStoresProductsOnSale_AllTypeDetailDataList(string spStoresProductsOnSale_id, string spOnSaleActiveType, string OperTissueID)
        {
            // Passes the adjustment type through, so one call serves every kind. It is used
            // together with GetStoresProductsOnSale_DetailField called with the same type code.
            return dacObj.GetStoresProductsOnSale_AllTypeDetailDataList(spStoresProductsOnSale_id, spOnSaleActiveType, OperTissueID);
        }
        /// <summary>
        /// 按调整类型获取调价明细字段
        /// </summary>
        /// <param name="spUserID">当前操作用户ID</param>
        /// <param name="spOnSaleActiveType">调整类型</param>
        /// <returns></returns>
        public string GetStoresProductsOnSale_DetailField(string spUserID,string spOnSaleActiveType)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // Starts empty, so an unrecognized adjustment type returns "" instead of a field list.
            string resultStr = "";
            // The comparison is exact and case-sensitive. The four codes map to the product,
            // category, brand and main-supplier keys in that order; for example, "042003" reads
            // sp_StoresProductsOnSale_ProductBrandField for spUserID.
            if (spOnSaleActiveType == "042001")
            {
                resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_StoresProductsOnSale_ProductField", spUserID);
            }
            else if (spOnSaleActiveType == "042002")
            {
                resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_StoresProductsOnSale_CategoriesField", spUserID);
            }
            else if (spOnSaleActiveType == "042003")
            {
                resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_StoresProductsOnSale_ProductBrandField", spUserID);
            }
            else if (spOnSaleActiveType == "042004")
            {
                resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_StoresProductsOnSale_MainSuppliersField", spUserID);
            }
            // The helper is created even when no branch matches, but in that case no field list is
            // read from it.
            spFiledLimitsBll = null;
            return resultStr;
        }
        #endregion
    }
}
