/*
 * Business layer for wholesale pricing sheets: product lookup, price editing, audit, deletion,
 * list queries and price history. A data-access object is created once through the factory from
 * SysCmnVar.DataTag. Each data method forwards to it, and the field methods fetch per-user JSON
 * field lists from bllSysuserFiledLimits under fixed keys.
 */
using System;
using System.Collections.Generic;
using System.Data;

using SYS.Cmn;
using SYS.Model;
using SYS.Interface.WholesaleSalesMsg;
using SYS.Factory.WholesaleSalesMsg;

using SYS.Model.ProductsComm;
using SYS.Model.WholesaleSalesMsg;

namespace SYS.Bll.WholesaleSalesMsg
{
    /// <summary>
    /// 批发计价单
    /// </summary>
    public class bllWholesaleSalesPricing
    {
        /// <summary>
        /// Readonly and assigned only in the constructor. It is the single route to the database
        /// for this class.
        /// </summary>
        private readonly iWholesaleSalesPricing dacObj;
        public bllWholesaleSalesPricing()
        {
            string strdataTag = SysCmnVar.DataTag;
            // DataTag must be non-null. The comparison ignores case, and each branch passes its
            // own class-name string to the factory.
            if (strdataTag.ToUpper() == "MYSQL")
                dacObj = (iWholesaleSalesPricing)facWholesaleSalesPricing.CreateObject("MySql.WholesaleSalesMsg.dacmsWholesaleSalesPricing");
            else
                dacObj = (iWholesaleSalesPricing)facWholesaleSalesPricing.CreateObject("MsSql.WholesaleSalesMsg.dacmsWholesaleSalesPricing");
        }

        /// <summary>
        /// 获取录入时选择商品显示列表
        /// </summary>
        /// <param name="spProductsQuery">查询条件</param>
        /// <returns>显示列表</returns>
        public DataTable GetWholesaleSalesPricingProductsDataList(modProductskQuery spProductsQuery)
        {
            // The query entity is forwarded whole. Its filters are applied by the data layer.
            return dacObj.GetWholesaleSalesPricingProductsDataList(spProductsQuery);
        }

        /// <summary>
        /// 获取录入时编辑字段名
        /// </summary>
        /// <param name="spUserID">操作员id</param>
        /// <returns></returns>
        public string GetWholesaleSalesPricing_ProductEditField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits SysUserFileBll = new SysBase.bllSysuserFiledLimits();
            // The key for the price edit grid. Other screens in this class use their own keys.
            string  Jsonstr = SysUserFileBll.GetSysUserFiledListJson("sp_WholesaleSalesPricing_ProductEditField", spUserID);
            SysUserFileBll = null;
            return Jsonstr;
        }

        /// <summary>
        /// 获取批发计价单商品列表
        /// </summary>
        /// <param name="spWholesaleSalesPricing_id">批发计价单id</param>
        /// <param name="OperTissueID">经营机构id</param>
        /// <returns>rstTable 批发计价单商品列表 各表字段:products_id	商品ID,products_code	商品编号,products_name	商品名称	,barcode	批发计价单号,segment	限购条码,SpellCode	助记符,specmode	规格型号,Newinprice	最新进价,Newinsaleunitcode	进货单位编码,
        ///Newinsaleunitname	进货单位名称,Newinsaleunitmul	进货单位转化数量,wholesaleprice	批发价,MaxSalesQty	最大单笔限量销售数量,MinSalesQty	最小单笔限量销售数量,reckoningunitcode	零售单位编码,reckoningunitname	零售单位名称,reckoningunitmul	零售单位转化数量,</returns>
        public DataTable GetModifyAuditWholesaleSalesPricingProductsDataList(string spWholesaleSalesPricing_id, string OperTissueID)
        {
            // Both ids are forwarded unchanged. The returned columns are listed in the doc comment
            // above.
            return dacObj.GetModifyAuditWholesaleSalesPricingProductsDataList(spWholesaleSalesPricing_id, OperTissueID);
        }

        /// <summary>
        /// 修改保存计价单的计价商品价格
        /// </summary>
        /// <param name="spModPricing">计价单实体类</param>
        /// <param name="spProductList">计价商品实体类</param>
        /// <param name="spTag">调价方式</param>
        /// <returns>返回值 0表示失败，90表示保存成功</returns>
        public string ModifySaveWholesaleSalesPricingPrice(modWholesaleSalesPricing spModPricing,IList<modWholesaleSalesPricing_Products> spProductList,string spTag)
        {
            // spTag, the adjustment mode, is passed through unchecked. Per the doc comment, the
            // string result is 0 for failure and 90 for success.
            return dacObj.ModifySaveWholesaleSalesPricingPrice(spModPricing, spProductList,spTag);
        }

        /// <summary>
        /// 审核提交特价计价单
        /// </summary>
        /// <param name="spModPricing">审核计价单</param>
        /// <returns>返回值</returns>
        public string AuditWholesaleSalesPricingProductsDataList(modWholesaleSalesPricing spModPricing)
        {
            // Takes only the pricing header. Product prices must already be saved through
            // ModifySaveWholesaleSalesPricingPrice.
            return dacObj.AuditWholesaleSalesPricingProductsDataList(spModPricing);
        }

        /// <summary>
        /// 删除未保存的计价单商品
        /// </summary>
        /// <param name="spWholesaleSalesPricing_id">计价单id</param>
        /// <returns>返回值 0表示失败，90表示成功</returns>
        public string DeleteSaveWholesaleSalesPricingProducts(string spWholesaleSalesPricing_id)
        {
            // Only the sheet id is sent. The result codes follow the same 0 and 90 convention as
            // the save method.
            return dacObj.DeleteSaveWholesaleSalesPricingProducts(spWholesaleSalesPricing_id);
        }

        /// <summary>
        /// 查询特价计价单列表
        /// </summary>
        /// <param name="spmodQuery">特价计价单访问实体</param>
        /// <returns>特价计价单列表</returns>
        public DataTable GetWholesaleSalesPricingDataList(modWholesaleSalesPricingQuery spmodQuery)
        {
            // The query entity is forwarded unchanged, and the list comes back as is.
            return dacObj.GetWholesaleSalesPricingDataList(spmodQuery);
        }

        /// <summary>
        /// 用户自定义查询特价计价单列表字段
        /// </summary>
        /// <param name="spUserID">用户名</param>
        /// <returns></returns>
        public string GetWholesaleSalesPricingShowField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits SysUserFileBll = new SysBase.bllSysuserFiledLimits();
            // Field key for the pricing-sheet list screen.
            string Jsonstr = SysUserFileBll.GetSysUserFiledListJson("sp_WholesaleSalesPricingShowField", spUserID);
            SysUserFileBll = null;
            return Jsonstr;
        }

        /// <summary>
        /// 获取批发计价商品列表
        /// </summary>
        /// <param name="spWholesaleSalesPricing_id">批发计价单id</param>
        /// <param name="OperTissueID">经营机构id</param>
        /// <returns>批发计价商品列表</returns>
        public DataTable GetWholesaleSalesPricing_ProductListDataList(string spWholesaleSalesPricing_id, string OperTissueID)
        {
            // Same id pair as GetModifyAuditWholesaleSalesPricingProductsDataList, but this calls
            // a separate data-layer query.
            return dacObj.GetWholesaleSalesPricing_ProductListDataList(spWholesaleSalesPricing_id, OperTissueID);
        }

        /// <summary>
        /// 用户自定义批发计价商品列表字段
        /// </summary>
        /// <param name="spUserID">用户ID</param>
        /// <returns>批发计价商品列表字段集</returns>
        public string GetWholesaleSalesPricing_ProductField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits SysUserFileBll = new SysBase.bllSysuserFiledLimits();
            // Field key for the pricing product grid.
            string Jsonstr = SysUserFileBll.GetSysUserFiledListJson("sp_WholesaleSalesPricing_ProductField", spUserID);
            SysUserFileBll = null;
            return Jsonstr;
        }

        /// <summary>
        /// 查询批发计价商品商品价格历史列表
        /// </summary>
        /// <param name="spmodQuery">批发计价单属性访问类</param>
        /// <param name="spProductsQuery">商品属性访问类</param>
        /// <returns>批发计价商品历史价格列表</returns>
        public DataTable GetWholesaleSalesPricing_ProductHistoryPriceDataList(modWholesaleSalesPricingQuery spmodQuery, modProductskQuery spProductsQuery)
        {
            // Both query entities go together, so filters for the sheet and for the product can be
            // combined in one history lookup.
            return dacObj.GetWholesaleSalesPricing_ProductHistoryPriceDataList(spmodQuery, spProductsQuery);
        }

        /// <summary>
        /// 获取用户自定义批发计价单商品列表字段
        /// </summary>
        /// <param name="spUserID">用户id</param>
        /// <returns>用户自定义批发计价单商品列表字段集</returns>
        public string GetWholesaleSalesPricing_QueryHistoryPriceField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits SysUserFileBll = new SysBase.bllSysuserFiledLimits();
            // Field key for the price-history grid.
            string Jsonstr = SysUserFileBll.GetSysUserFiledListJson("sp_WholesaleSalesPricing_QueryHistoryPriceField", spUserID);
            SysUserFileBll = null;
            return Jsonstr;
        }

    }
}
