/*
 * Business-layer wrapper for wholesale sales orders. It covers selecting products for an order,
 * adding, modifying, deleting and auditing orders, listing orders and their product lines, and
 * loading a sales order's lines for a wholesale return. The constructor binds one data-access
 * object from the global DataTag, and each data method forwards its arguments to it unchanged and
 * returns its result directly. Four methods instead build screen field-permission JSON through the
 * shared user field-limits class, each with its own fixed procedure name. No method here validates
 * its input.
 */
using System.Collections.Generic;
using System.Data;
using SYS.Interface.WholesaleSalesMsg;
using SYS.Model.ProductsComm;
using SYS.Model.WholesaleSalesMsg;

namespace SYS.Bll.WholesaleSalesMsg
{
    /// <summary>
    /// 批发销售单类
    /// </summary>
    public class bllWholesaleSalesOrder
    {
        /// <summary>
        /// Set once in the constructor and shared by all data methods, so the database choice
        /// cannot change for an existing instance.
        /// </summary>
        private readonly iWholesaleSalesOrder dacObj;

        #region 构造函数
        public bllWholesaleSalesOrder()
        {
            string nDataTag = SYS.Cmn.SysCmnVar.DataTag;
            // The tag is upper-cased before comparing, so 'mysql' and 'MySql' both select the
            // MySql type. Anything else selects MsSql, and a null tag throws.
            if (nDataTag.ToUpper() == "MYSQL")
                dacObj =
                    (iWholesaleSalesOrder)Factory.WholesaleSalesMsg.facWholesaleSalesOrder.CreateObject
                                              ("MySql.WholesaleSalesMsg.dacmyWholesaleSalesOrder");
            else
                dacObj =
                    (iWholesaleSalesOrder)
                    Factory.WholesaleSalesMsg.facWholesaleSalesOrder.CreateObject
                    ("MsSql.WholesaleSalesMsg.dacmsWholesaleSalesOrder");
        }
        #endregion

        #region 批发销售商品
        /// <summary>
        /// 获取批发销售表的商品列表
        /// </summary>
        /// <param name="spProductsQuery">商品查询条件</param>
        /// <param name="spPriceMonth">获取零售单价的价目表月份</param>
        /// <returns></returns>
        public DataTable GetSelectWholesaleSalesProductsDataList(modProductskQuery spProductsQuery,string spPriceMonth)
        {
            // spPriceMonth is passed through as a string alongside the product query; this layer
            // does not parse or check its format.
            return dacObj.GetSelectWholesaleSalesProductsDataList(spProductsQuery, spPriceMonth);
        }

        /// <summary>
        /// 得到Json格式的批发销售商品修改界面字段权限信息
        /// </summary>
        /// <param name="spUserID"></param>
        /// <returns></returns>
        public string GetWholesaleSales_ProductEditField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits dalFieldLimits = new SysBase.bllSysuserFiledLimits();
            // The sp_WholesaleSales_ProductEditField procedure name selects the product-edit
            // screen's rules. The other field methods in this class differ only in this name.
            string nStr = dalFieldLimits.GetSysUserFiledListJson("sp_WholesaleSales_ProductEditField", spUserID);
            dalFieldLimits = null;
            return nStr;
        }
        #endregion

        #region 批发退单调用销售单商品列表
        /// <summary>
        /// 得到批发销售单的商品列表
        /// </summary>
        /// <param name="spWholesaleSalesOrder_id"></param>
        /// <param name="OperTissueID">操作网点ID</param>
        /// <param name="spStorage_id">仓库ID</param>
        /// <returns></returns>
        public DataTable GetGetModifyAuditWholesaleSalesOrderProductsDataList(string spWholesaleSalesOrder_id
                                                                              , string OperTissueID,
                                                                              string spStorage_id)
        {
            // Forwards the sales order id, operating site id and storage id in the order the
            // interface takes them, supplying no defaults for empty values.
            return
                dacObj.GetGetModifyAuditWholesaleSalesOrderProductsDataList(spWholesaleSalesOrder_id, OperTissueID,
                                                                            spStorage_id);
        }
        #endregion

        #region 批发销售单-操作
        /// <summary>
        /// 增加批发销售单
        /// </summary>
        /// <param name="spOrder">批发销售单信息</param>
        /// <param name="spProductList">销售商品信息</param>
        /// <returns></returns>
        public string AddWholesaleSalesOrder(modWholesaleSalesOrder spOrder,
                                             IList<modWholesaleSalesOrder_product> spProductList)
        {
            // The order header and its product lines travel together in one call, so the data
            // layer receives both at once. An empty list is passed on as is.
            return dacObj.AddWholesaleSalesOrder(spOrder, spProductList);
        }

        /// <summary>
        /// 修改批发销售单
        /// </summary>
        /// <param name="spOrder">批发销售单信息</param>
        /// <param name="spProductList">销售商品信息</param>
        /// <returns></returns>
        public string ModifyWholesaleSalesOrder(modWholesaleSalesOrder spOrder,
                                                IList<modWholesaleSalesOrder_product> spProductList)
        {
            // Takes the same header and line-list pair as Add and forwards both unchanged.
            return dacObj.ModifyWholesaleSalesOrder(spOrder, spProductList);
        }


        /// <summary>
        /// 删除批发销售单
        /// </summary>
        /// <param name="spWholesaleSalesOrder_id">批发销售单id</param>
        /// <returns></returns>
        public string DeleteWholesaleSalesOrder(string spWholesaleSalesOrder_id)
        {
            return dacObj.DeleteWholesaleSalesOrder(spWholesaleSalesOrder_id);
        }

        /// <summary>
        /// 审核批发销售单
        /// </summary>
        /// <param name="spOrder">批发销售单信息</param>
        /// <returns></returns>
        public string AuditWholesaleSalesOrder(modWholesaleSalesOrder spOrder)
        {
            // Audit needs only the header model, while delete takes just the id string; neither
            // passes product lines.
            return dacObj.AuditWholesaleSalesOrder(spOrder);
        }
        #endregion

        #region 批发销售单查询
        /// <summary>
        /// 得到批发销售单列表
        /// </summary>
        /// <param name="spOrderQuery">批发销售单查询条件</param>
        /// <returns></returns>
        public DataTable GetWholesaleSalesOrderDataList(modWholesaleSalesOrderQuery spOrderQuery)
        {
            return dacObj.GetWholesaleSalesOrderDataList(spOrderQuery);
        }

        /// <summary>
        /// 得到Json格式的界面字段权限信息
        /// </summary>
        /// <param name="spUserID"></param>
        /// <returns></returns>
        public string GetWholesaleSalesOrderShowField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits dalFieldLimits = new SysBase.bllSysuserFiledLimits();
            string nStr = dalFieldLimits.GetSysUserFiledListJson("sp_WholesaleSalesOrderShowField", spUserID);
            // Clearing the local reference has no effect on the returned string, which was already
            // computed.
            dalFieldLimits = null;
            return nStr;
        }
        #endregion

        #region 批发销售单-商品
        /// <summary>
        /// 得到Json格式的商品界面字段权限信息
        /// </summary>
        /// <param name="spUserID"></param>
        /// <returns></returns>
        public string GetWholesaleSalesOrder_ProductField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits dalFieldLimits = new SysBase.bllSysuserFiledLimits();
            string nStr = dalFieldLimits.GetSysUserFiledListJson("sp_WholesaleSalesOrder_productField", spUserID);
            dalFieldLimits = null;
            return nStr;
        }

        /// <summary>
        /// 得到批发销售单的商品列表
        /// </summary>
        /// <param name="spWholesaleSalesOrder_id">批发销售单id</param>
        /// <param name="spStorage_id">仓库id</param>
        /// <returns></returns>
        public DataTable GetWholesaleSalesOrder_ProductsDataList(string spWholesaleSalesOrder_id,
                                                                 string spStorage_id)
        {
            // The storage id is passed with the order id, unlike the return-order query above,
            // which also takes an operating site id.
            return dacObj.GetWholesaleSalesOrder_ProductsDataList(spWholesaleSalesOrder_id, spStorage_id);
        }
        #endregion
    }
}
