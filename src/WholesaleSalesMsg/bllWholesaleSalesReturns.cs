/*
 * Wholesale sales returns are served through one data object chosen by database tag, in three
 * kinds of methods. Read queries return DataTables for products, original confirmed sales orders
 * and existing return batches. Write operations (add, modify, delete, audit) return the data
 * object's string result. Field-list lookups each build a bllSysuserFiledLimits and pass a fixed
 * key plus the user ID. Nothing here enforces an order between calls; each method forwards on its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Model;
using SYS.Model.ProductsComm;
using SYS.Model.WholesaleSalesMsg;
using SYS.Interface.WholesaleSalesMsg;
using SYS.Factory.WholesaleSalesMsg;
using SYS.Cmn;

namespace SYS.Bll.WholesaleSalesMsg
{
    /// <summary>
    /// 批发销售退货
    /// </summary>
    public class bllWholesaleSalesReturns
    {
        /// <summary>
        /// The only data object used by the query and write methods; assigned once in the
        /// constructor.
        /// </summary>
        private readonly iWholesaleSalesReturns dacObj;

        public bllWholesaleSalesReturns()
        {
            string DataTag = SysCmnVar.DataTag;
            // MYSQL in any case selects the dacmy class; every other tag selects the dacms class.
            // A null DataTag throws on ToUpper.
            if (DataTag.ToUpper() == "MYSQL")
                dacObj = facWholesaleSalesReturns.CreateObject("MySql.WholesaleSalesMsg.dacmyWholesaleSalesReturns");
            else
                dacObj = facWholesaleSalesReturns.CreateObject("MsSql.WholesaleSalesMsg.dacmsWholesaleSalesReturns");
        }

        #region 药批进销存退货商品表-代码生成器自定义实现
        public DataTable GetWholesaleSalesReturnsProductsEditDataListhistory(modProductskQuery spProductsQuery)
        {
            // The product query model is forwarded unchanged.
            return dacObj.GetWholesaleSalesReturnsProductsEditDataListhistory(spProductsQuery);
        }


        /// <summary>
        /// 获取药品信息并查询对应客户的往来账及信用
        /// </summary>
        public DataTable GetWholesaleSalesReturnsProductsEditDataListhistory_SalesHistory(string spCustomers_id,modProductskQuery spProductsQuery)
        {
            // The customer ID goes as its own argument ahead of the query model rather than inside
            // it.
            return dacObj.GetWholesaleSalesReturnsProductsEditDataListhistory_SalesHistory(spCustomers_id,spProductsQuery);
        }


        /// <summary>
        /// 获取选择要销售的商品
        /// </summary>
        public DataTable GetWholesaleSalesReturnsProductsEditDataList_SalesOrder(string spWholesaleSalesConfirmOrder_id, string OperTissueID, string spStorage_id)
        {
            // The confirmed order ID, organisation ID and storage ID are forwarded in that order;
            // swapping them would silently change the query.
            return dacObj.GetWholesaleSalesReturnsProductsEditDataList_SalesOrder(spWholesaleSalesConfirmOrder_id, OperTissueID, spStorage_id);
        }


        /// <summary>
        /// 批发销售退单-修改审核-获取销售详细数据
        /// </summary>
        public DataTable GetModifyAuditWholesaleSalesReturnsProductsEditDataList(string spWholesaleSalesReturnsBatch_id, string OperTissueID, string spStorage_id, string spReturnMonth)
        {
            // spReturnMonth is passed through untouched with the batch, organisation and storage
            // IDs; its format is whatever the data object expects.
            return dacObj.GetModifyAuditWholesaleSalesReturnsProductsEditDataList(spWholesaleSalesReturnsBatch_id, OperTissueID, spStorage_id, spReturnMonth);
        }


        /// <summary>
        /// 药批销售退单 - 明细表 可修改字段
        /// </summary>
        public string GetWholesaleSalesReturns_ProductEditField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();
            // Each field lookup in this class differs only in its key string; a new
            // bllSysuserFiledLimits is created per call and its string returned unchanged.
            string resultValue = bll.GetSysUserFiledListJson("sp_WholesaleSalesReturns_ProductEditField", spUserID);
            bll = null;
            return resultValue;
        }
        #endregion 药批进销存退货商品表-代码生成器自定义实现


        #region 销售退货 显示的字段
        public string GetWholesaleSalesReturnsBatchShowField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();
            // Key for the return batch list fields.
            string resultValue = bll.GetSysUserFiledListJson("sp_WholesaleSalesReturnsBatchShowField", spUserID);
            bll = null;
            return resultValue;
        }
        /// <summary>
        /// 销售明细表 显示的字段
        /// </summary>
        public string GetWholesaleSalesReturnsBatch_ProductField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();
            // Key for the return detail line fields.
            string resultValue = bll.GetSysUserFiledListJson("sp_WholesaleSalesReturns_ProductField", spUserID);
            bll = null;
            return resultValue;
        }
        #endregion 销售退货 显示的字段

        #region 选择原始销售单
        /// <summary>
        /// 获取显示销售单批次数据
        /// </summary>
        public DataTable GetOldWholesaleSalesConfirmOrderDataList(modWholesaleSalesOrderQuery spOrderQuery)
        {
            // Uses the sales order query model, the same type taken by
            // GetWholesaleSalesReturnsBatchDataList.
            return dacObj.GetOldWholesaleSalesConfirmOrderDataList(spOrderQuery);
        }

        /// <summary>
        /// 药批销售退单-选择原始销售单 - 显示的字段
        /// </summary>
        public string GetReturnsSelectOldWholesaleSalesConfirmOrderField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();
            // Key for the original-order selection list.
            string resultValue = bll.GetSysUserFiledListJson("sp_ReturnsSelectOldWholesaleSalesConfirmOrderField", spUserID);
            bll = null;
            return resultValue;
        }

        /// <summary>
        /// 获取原始单产品明细
        /// </summary>
        public DataTable GetOldWholesaleSalesConfirmOrderProductsDataList(string spWholesaleSalesConfirmOrder_id, string OperTissueID, string spStorage_id)
        {
            // Same three arguments, in the same order, as
            // GetWholesaleSalesReturnsProductsEditDataList_SalesOrder.
            return dacObj.GetOldWholesaleSalesConfirmOrderProductsDataList(spWholesaleSalesConfirmOrder_id, OperTissueID, spStorage_id);
        }

        /// <summary>
        /// 药批销售退单-选择原始销售单 - productList-显示的字段
        /// </summary>
        public string GetReturnsSelectOldWholesaleSalesConfirmOrder_ProductField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();
            // Key for the product lines of the original-order selection.
            string resultValue = bll.GetSysUserFiledListJson("sp_ReturnsSelectOldWholesaleSalesConfirmOrder_ProductField", spUserID);
            bll = null;
            return resultValue;
        }
        #endregion 选择原始销售单


        #region 实现各子类的保存方法
        /// <summary>
        /// 保存单据、明细方法
        /// </summary>
        public string AddWholesaleSalesReturnsBatch(modWholesaleSalesReturnsBatch spOrder, IList<modWholesaleSalesReturns_products> spProductList)
        {
            // Header and line list are sent together; any IList implementation is accepted, and
            // the string result is returned as the data object gives it.
            return dacObj.AddWholesaleSalesReturnsBatch(spOrder, spProductList);
        }

        /// <summary>
        /// 更新单据、明细方法
        /// </summary>
        public string ModifyWholesaleSalesReturnsBatch(modWholesaleSalesReturnsBatch spOrder, IList<modWholesaleSalesReturns_products> spProductList)
        {
            // Same shape as the add call: the full header and full line list go through together.
            return dacObj.ModifyWholesaleSalesReturnsBatch(spOrder, spProductList);
        }

        /// <summary>
        /// 删除单据、明细方法
        /// </summary>
        public string DeleteWholesaleSalesReturnsBatchr(string spWholesaleSalesReturnsBatch_id)
        {
            // Only the batch ID is needed; the string result comes straight from the data object.
            return dacObj.DeleteWholesaleSalesReturnsBatchr(spWholesaleSalesReturnsBatch_id);
        }
        #endregion 实现各子类的保存方法

        #region 实现各子类的确认方法
        /// <summary>
        /// 审核单据、明细方法
        /// </summary>
        public string AuditWholesaleSalesReturnsBatch(modWholesaleSalesReturnsBatch spOrder)
        {
            // Audit takes the header model alone, with no product list.
            return dacObj.AuditWholesaleSalesReturnsBatch(spOrder);
        }
        #endregion 实现各子类的确认方法

        #region 实现各子类的数据显示方法
        /// <summary>
        /// 获取主表数据
        /// </summary>
        public DataTable GetWholesaleSalesReturnsBatchDataList(modWholesaleSalesOrderQuery spOrderQuery)
        {
            // Shares the query model type used for original sales orders.
            return dacObj.GetWholesaleSalesReturnsBatchDataList(spOrderQuery);
        }

        /// <summary>
        /// 获取产品明细
        /// </summary>
        public DataTable GetWholesaleSalesReturns_ProductsDataList(string spWholesaleSalesReturnsBatch_id, string spStorage_id)
        {
            // Lines are selected by batch ID together with a storage ID.
            return dacObj.GetWholesaleSalesReturns_ProductsDataList(spWholesaleSalesReturnsBatch_id, spStorage_id);
        }
        #endregion 实现各子类的数据显示方法
    }
}
