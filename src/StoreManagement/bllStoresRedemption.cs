/*
 * Handles store exchange orders through a data-access object that the constructor chooses from the
 * configured database tag. That object handles queries, saving, auditing, deletion and stopping of
 * orders and their product lines. The methods ending in Field return JSON describing the columns a
 * user may see on a given page. Each builds a bllSysuserFiledLimits, asks it with a fixed
 * configuration key and the user ID, and returns its string. The save, audit, delete and stop
 * calls return the data layer's string unchanged, so callers read the outcome from that text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SYS.Interface.StoreManagement;
using SYS.Cmn;
using SYS.Model.StoreManagement;
using SYS.Factory.StoreManagement;
using SYS.Bll.SysBase;
using SYS.Bll.basicinfo;
using SYS.Model.ProductsComm;
namespace SYS.Bll.StoreManagement
{

    /// <summary>
    ///店铺转换货管理
    ///</summary>
    public class bllStoresRedemption
    {

        ///<summary>
        ///Dac的对象
        ///</summary>
        private readonly iStoresRedemption dacObj;


        /// <summary>
        /// The data-access type name is chosen by an upper-cased comparison with MYSQL: a match
        /// loads the dacmy class, and anything else loads the dacms class. DataTag must be
        /// non-null, and the factory result is cast to iStoresRedemption, which throws if the
        /// returned object does not implement it.
        /// </summary>
        public bllStoresRedemption()
        {
            // 判断使用什么数据的数据源, 选择相应的数据业务层
            string strDataSource = SysCmnVar.DataTag;
            if (strDataSource.ToUpper() == "MYSQL")
                dacObj = (iStoresRedemption)facStoresRedemption.CreateObject("MySql.StoreManagement.dacmyStoresRedemption");
            else
                dacObj = (iStoresRedemption)facStoresRedemption.CreateObject("MsSql.StoreManagement.dacmsStoresRedemption");
        }

        /// <summary>
        /// 门店订货中移动平均成本库存表信息查询
        /// </summary>
        /// <param name="spProductsQuery">门店订货中移动平均成本库存表信息查询类</param>
        /// <returns>datatable</returns>
        public DataTable GetStoresActualRedemptionProductsDataList(modProductskQuery spProductsQuery)
        {
            // Forwards the product query object untouched; no filtering or checking happens at
            // this layer.
            return dacObj.GetStoresActualRedemptionProductsDataList(spProductsQuery);
        }

        /// <summary>
        /// 查询出门店转换货中使用产品开单中页面产品明细列表字段
        /// </summary>
        /// <param name="spUserID">用户ID</param>
        /// <returns>json</returns>
        public string GetStoresRedemption_ProductEditField(string spUserID)
        {
            // A fresh field-limits object is created for each call, so the Field methods share no
            // state with each other.
            bllSysuserFiledLimits bllSysuserFiledlimits = new bllSysuserFiledLimits();
            // The key selects which column configuration is read. Each Field method uses its own
            // key, so changing a key changes which page's columns come back for the user.
            string strfiledlimits = bllSysuserFiledlimits.GetSysUserFiledListJson("sp_StoresRedemption_ProductEditField", spUserID);
            // Clearing the local has no effect on the returned string.
            bllSysuserFiledlimits = null;
            return strfiledlimits;
        }

        /// <summary>
        /// 查询门店转换货中转换货明细表信息
        /// </summary>
        /// <param name="spStoresRedemption_id">门店转换货编码</param>
        /// <returns>datatable</returns>
        public DataTable GetModifyAuditStoresActualRedemption_ProductsDataList(string spStoresRedemption_id)
        {
            // The order id goes straight to the data layer, which decides the result for an empty
            // or unknown id.
            return dacObj.GetModifyAuditStoresActualRedemption_ProductsDataList(spStoresRedemption_id);
        }

        /// <summary>
        /// 添加/修改保存门店转换货(订单提交使用)
        /// </summary>
        /// <param name="spMainOrder">门店转换货注对象</param>
        /// <param name="spProductList">转换货明细对象</param>
        /// <param name="spTag">订货单确认保存标示  0=订单编辑  10=订单审批</param>
        /// <returns>执行sql语句的条数</returns>
        public string AddModifySaveStoresActualRedemption(modStoresRedemption spMainOrder, IList<modStoresRedemption_Product> spProductList, string spTag)
        {
            // Header and product lines go to the data layer in a single call together with spTag;
            // the list is passed as given, with no check here for null or empty.
            return dacObj.AddModifySaveStoresActualRedemption(spMainOrder, spProductList, spTag);
        }

        /// <summary>
        /// 审核门店转换货
        /// </summary>
        /// <param name="spMainOrder">门店转换货实体类</param>
        /// <returns>提交字符</returns>
        public string AuditSaveStoresActualRedemption(modStoresRedemption spMainOrder)
        {
            // Only the header object is sent for auditing; no product lines are involved at this
            // layer.
            return dacObj.AuditSaveStoresActualRedemption(spMainOrder);
        }

        /// <summary>
        /// 删除门店转换货 提交使用
        /// </summary>
        /// <param name="spStoresRedemption_id">门店转换货ID</param>
        /// <returns>执行sql语句的条数</returns>
        public string DeleteSaveStoresActualRedemption(string spStoresRedemption_id)
        {
            // Deletion is keyed by the order id alone, and the returned text comes straight from
            // the data layer.
            return dacObj.DeleteSaveStoresActualRedemption(spStoresRedemption_id);
        }

        /// <summary>
        /// 终止订货单
        /// </summary>
        /// <param name="spMainOrder">订单实体类</param>
        /// <returns>受影响行数</returns>
        public string StopSaveStoresRedemption(modStoresRedemption spMainOrder)
        {
            // Stopping takes the whole header object rather than an id, and returns the data
            // layer's string.
            return dacObj.StopSaveStoresRedemption(spMainOrder);
        }

        /// <summary>
        /// 查询门店转换货
        /// </summary>
        /// <param name="spOrderQuery">门店转换货查询类</param>
        /// <returns>门店转换货数据集合</returns>
        public DataTable GetStoresRedemptionDataList(modStoresRedemption spOrderQuery)
        {
            // The same modStoresRedemption type that describes an order is used here as the query
            // object.
            return dacObj.GetStoresRedemptionDataList(spOrderQuery);
        }

        /// <summary>
        /// 门店转换货页面列表显示字段
        /// </summary>
        /// <param name="spUserID">用户ID</param>
        /// <returns>json</returns>
        public string GetStoresRedemptionShowField(string spUserID)
        {
            bllSysuserFiledLimits bllSysuserFiledlimits = new bllSysuserFiledLimits();
            // Uses the key for the order list page's columns.
            string strfiledlimits = bllSysuserFiledlimits.GetSysUserFiledListJson("sp_StoresRedemptionShowField", spUserID);
            bllSysuserFiledlimits = null;
            return strfiledlimits;
        }

        /// <summary>
        /// 查询转换货中转换货明细产品信息表信息
        /// </summary>
        /// <param name="spStoresRedemption_id">转换订货通知编号</param>
        /// <returns>datatable</returns>
        public DataTable GetStoresRedemption_ShowProductDataList(string spStoresRedemption_id)
        {
            // Returns the product lines of one order for display, keyed by the order id.
            return dacObj.GetStoresRedemption_ShowProductDataList(spStoresRedemption_id);
        }

        /// <summary>
        /// 查出门店转换货产品明细列表配置权限表所有字段
        /// </summary>
        /// <param name="spUserID">userid</param>
        /// <returns>json</returns>
        public string GetStoresRedemption_ProductField(string spUserID)
        {
            bllSysuserFiledLimits bllSysuserFiledlimits = new bllSysuserFiledLimits();
            // Uses the key for the product line list's columns, which differs from the key used
            // for the editable product grid.
            string strfiledlimits = bllSysuserFiledlimits.GetSysUserFiledListJson("sp_StoresRedemption_ProductField", spUserID);
            bllSysuserFiledlimits = null;
            return strfiledlimits;
        }

        /// <summary>
        /// 查询出转换货产品明细列表
        /// </summary>
        /// <param name="spOrderQuery">查询实体类(订单类)</param>
        /// <param name="spProductsQuery">查询实体类(产品类)</param>
        /// <returns>数据集合</returns>
        public DataTable GetStoresRedemptionProductQueryDataList(modStoresRedemptionQuery spOrderQuery, modProductskQuery spProductsQuery)
        {
            // The order-level and product-level query objects are passed together to one
            // data-layer call.
            return dacObj.GetStoresRedemptionProductQueryDataList(spOrderQuery, spProductsQuery);
        }

        /// <summary>
        /// 门店转换货产品明细列表配置权限表所有字段
        /// </summary>
        /// <param name="spUserID">userid</param>
        /// <returns>json</returns>
        public string GetStoresRedemptionProductQueryField(string spUserID)
        {
            bllSysuserFiledLimits bllSysuserFiledlimits = new bllSysuserFiledLimits();
            // Uses the key for the product query page's columns.
            string strfiledlimits = bllSysuserFiledlimits.GetSysUserFiledListJson("sp_StoresRedemptionProductQueryField", spUserID);
            bllSysuserFiledlimits = null;
            return strfiledlimits;
        }

        /// <summary>
        /// 查询出转换货实际转换货页面左侧订单列表
        /// </summary>
        /// <param name="spActualQuery">查询类</param>
        /// <returns>数据集合</returns>
        public DataTable GetStoresActualRedemption_SaleOrderDataList(modStoresRedemptionQuery spActualQuery)
        {
            // Supplies the order list on the left side of the actual exchange page, filtered by
            // the query object.
            return dacObj.GetStoresActualRedemption_SaleOrderDataList(spActualQuery);
        }

        /// <summary>
        /// 门店转换货实际转换货页面左侧订单列表所有字段
        /// </summary>
        /// <param name="spUserID">userid</param>
        /// <returns>json</returns>
        public string GetStoresActualRedemption_SaleOrderField(string spUserID)
        {
            bllSysuserFiledLimits bllSysuserFiledlimits = new bllSysuserFiledLimits();
            // Uses the key for the actual exchange page's order list columns.
            string strfiledlimits = bllSysuserFiledlimits.GetSysUserFiledListJson("sp_StoresActualRedemption_SaleOrderField", spUserID);
            bllSysuserFiledlimits = null;
            return strfiledlimits;
        }

        /// <summary>
        /// 实际转换货页面查询出转换货中待转换的可以更改的产品列表
        /// </summary>
        /// <param name="spActualQuery">查询产品的类</param>
        /// <returns>数据集合</returns>
        public DataTable GetStoresActualRedemption_ProductforchangeDataList(modStoresRedemptionQuery spActualQuery)
        {
            // Takes the same query type as the order list above but returns the products still
            // open for change.
            return dacObj.GetStoresActualRedemption_ProductforchangeDataList(spActualQuery);
        }

        /// <summary>
        /// 查询出转换货实际转换货可以编辑产品明细列表配置权限表所有字段
        /// </summary>
        /// <param name="spUserID">userid</param>
        /// <returns>json</returns>
        public string GetStoresActualRedemption_ProductEditField(string spUserID)
        {
            bllSysuserFiledLimits bllSysuserFiledlimits = new bllSysuserFiledLimits();
            // Uses the key for the actual exchange page's editable product columns.
            string strfiledlimits = bllSysuserFiledlimits.GetSysUserFiledListJson("sp_StoresActualRedemption_ProductEditField", spUserID);
            bllSysuserFiledlimits = null;
            return strfiledlimits;
        }

        /// <summary>
        /// 门店实际转换货中待实际转换列表实际转换产品保存
        /// </summary>
        /// <param name="spProductList">保存产品集合</param>
        /// <returns>执行sql语句的条数</returns>
        public string AddSaveStoresActualRedemption_Product(IList<SYS.Model.StoreRetailManagement.modStoresActualRedemption_Product> spProductList)
        {
            // The parameter type carries its full namespace because
            // SYS.Model.StoreRetailManagement is not among the using directives; the list is
            // passed on as given.
            return dacObj.AddSaveStoresActualRedemption_Product(spProductList);
        }
    }
}
