/*
 * Business layer for wholesale confirmation orders. The constructor chooses the data-access object
 * by SysCmnVar.DataTag. Data methods forward to it unchanged, while the field methods ask
 * bllSysuserFiledLimits for a JSON field set under a fixed key for each screen. Order writes (add,
 * modify, delete, audit) return strings from the data layer; the delete doc gives 0 for failure
 * and 90 for success.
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
    /// 批发确认订单bll
    /// </summary>
    public class bllWholesaleSalesConfirmOrder
    {
        /// <summary>
        /// Readonly and set only in the constructor. Every query and write below goes through it.
        /// </summary>
        private readonly iWholesaleSalesConfirmOrder dacObj;
        public bllWholesaleSalesConfirmOrder()
        {
            string strdataTag = SysCmnVar.DataTag;
            // DataTag must be non-null. Matching ignores case, and anything other than MYSQL uses
            // the SQL Server class.
            if (strdataTag.ToUpper() == "MYSQL")
                dacObj = (iWholesaleSalesConfirmOrder)facWholesaleSalesConfirmOrder.CreateObject("MySql.WholesaleSalesMsg.dacmyWholesaleSalesConfirmOrder");
            else
                dacObj = (iWholesaleSalesConfirmOrder)facWholesaleSalesConfirmOrder.CreateObject("MsSql.WholesaleSalesMsg.dacmsWholesaleSalesConfirmOrder");
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="spProductsQuery">查询实体</param>
        /// <param name="spPriceMonth">计价月份</param>
        /// <returns>计价单列表</returns>
        public DataTable GetSelectWholesaleSalesConfirmProductsDataList(modProductskQuery spProductsQuery,string spPriceMonth)
        {
            // spPriceMonth is forwarded as a string with no format check here.
            return dacObj.GetSelectWholesaleSalesConfirmProductsDataList(spProductsQuery, spPriceMonth);
        }

        /// <summary>
        /// 获取录入时编辑字段名
        /// </summary>
        /// <param name="spUserID">操作员id</param>
        /// <returns></returns>
        public string GetWholesaleSalesConfirm_ProductEditField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits SysUserFileBll = new SysBase.bllSysuserFiledLimits();
            // The key for the product edit grid. Each screen in this class uses a different key,
            // so field lists stay separate per screen and per user.
            string Jsonstr = SysUserFileBll.GetSysUserFiledListJson("sp_WholesaleSalesConfirm_ProductEditField", spUserID);
            SysUserFileBll = null;
            return Jsonstr;
        }

        /// <summary>
        /// 获取批发订单订购商品列表
        /// </summary>
        /// <param name="spWholesaleSalesConfirmOrder_id">批发订单id</param>
        /// <param name="OperTissueID">经营机构id</param>
        /// <returns>订购商品列表</returns>
        public DataTable GetModifyAuditWholesaleSalesConfirmOrderProductsDataList(string spWholesaleSalesConfirmOrder_id, string OperTissueID,string spStorage_id)
        {
            // All three ids are forwarded unchanged. The storage id is passed alongside the order
            // and organisation ids.
            return dacObj.GetModifyAuditWholesaleSalesConfirmOrderProductsDataList(spWholesaleSalesConfirmOrder_id, OperTissueID,spStorage_id);
        }

        /// <summary>
        /// 新建批发确认
        /// </summary>
        /// <param name="spOrder">确定订单实体类</param>
        /// <param name="spProductList">确认订单产品实体类</param>
        /// <returns></returns>
        public string AddWholesaleSalesConfirmOrderr(modWholesaleSalesConfirmOrder spOrder, IList<modWholesaleSalesConfirmOrder_products> spProductList)
        {
            // The header and its product list are saved in one call. The returned string carries
            // the data layer's result code.
            return dacObj.AddWholesaleSalesConfirmOrderr(spOrder, spProductList);
        }

        /// <summary>
        /// 修改批发确定订单
        /// </summary>
        /// <param name="spOrder">确定订单实体类</param>
        /// <param name="spProductList">确认订单产品实体类</param>
        /// <returns></returns>
        public string ModifyWholesaleSalesConfirmOrder(modWholesaleSalesConfirmOrder spOrder, IList<modWholesaleSalesConfirmOrder_products> spProductList)
        {
            // Same argument pair as the add method. The whole product list is sent, not just the
            // changed lines.
            return dacObj.ModifyWholesaleSalesConfirmOrder(spOrder, spProductList);
        }

        /// <summary>
        /// 删除未保存的批发确定订单
        /// </summary>
        /// <param name="spWholesaleSalesConfirmOrder_id">确定订单id</param>
        /// <returns>0失败，90成功保存</returns>
        public string DeleteWholesaleSalesConfirmOrder(string spWholesaleSalesConfirmOrder_id)
        {
            // Only the order id is sent. Per the doc comment, the string result is 0 for failure
            // and 90 for success.
            return dacObj.DeleteWholesaleSalesConfirmOrder(spWholesaleSalesConfirmOrder_id);
        }

        /// <summary>
        /// 审核批发确认订单
        /// </summary>
        /// <param name="spOrder">确定订单实体类</param>
        /// <returns></returns>
        public string AuditWholesaleSalesConfirmOrder(modWholesaleSalesConfirmOrder spOrder)
        {
            // Audit takes only the header entity. Product lines must be saved beforehand through
            // add or modify.
            return dacObj.AuditWholesaleSalesConfirmOrder(spOrder);
        }


        /// <summary>
        /// 获取批发确定订单
        /// </summary>
        /// <param name="spOrderQuery">批发确定订单参数访问类</param>
        /// <returns>订单信息</returns>
        public DataTable GetOldWholesaleSalesOrderDataList(modWholesaleSalesOrderQuery spOrderQuery)
        {
            // Uses the same query type as GetWholesaleSalesConfirmOrderDataList, but calls a
            // separate data-layer method.
            return dacObj.GetOldWholesaleSalesOrderDataList(spOrderQuery);
        }

        /// <summary>
        /// 根据登录员工获取并保存批发员工列表结果
        /// </summary>
        /// <param name="spUserID">登陆员工号</param>
        /// <returns>json格式批发员工</returns>
        public string GetSelectOldWholesaleSalesOrderField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits SysUserFileBll = new SysBase.bllSysuserFiledLimits();
            // Despite the summary's wording, this only reads the field list for the old-order
            // picker, keyed by a fixed string and the user id.
            string Jsonstr = SysUserFileBll.GetSysUserFiledListJson("sp_SelectOldWholesaleSalesOrderField", spUserID);
            SysUserFileBll = null;
            return Jsonstr;
        }


        /// <summary>
        /// 获取批发订单商品列表
        /// </summary>
        /// <param name="spWholesaleSalesOrder_id">批发订单id</param>
        /// <param name="OperTissueID">经营机构id</param>
        /// <param name="spStorage_id">库房id</param>
        /// <returns></returns>
        public DataTable GetOldWholesaleSalesOrderProductsDataList(string spWholesaleSalesOrder_id, string OperTissueID, string spStorage_id)
        {
            // All three ids are forwarded as given.
            return dacObj.GetOldWholesaleSalesOrderProductsDataList(spWholesaleSalesOrder_id,OperTissueID,spStorage_id);
        }

        /// <summary>
        /// 获取批发订单数据查询列表
        /// </summary>
        /// <param name="spOrderQuery">批发订单访问类</param>
        /// <returns>批发确认订单所需列表</returns>
        public DataTable GetWholesaleSalesConfirmOrderDataList(modWholesaleSalesOrderQuery spOrderQuery)
        {
            // Returns the list shown on the confirmation-order screen for the given query.
            return dacObj.GetWholesaleSalesConfirmOrderDataList(spOrderQuery);
        }

        /// <summary>
        /// 获取用户查询列表字段
        /// </summary>
        /// <param name="spUserID">操作员ID</param>
        /// <returns>json格式用户批发订单字段列表</returns>
        public string GetWholesaleSalesConfirmOrderShowField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits SysUserFileBll = new SysBase.bllSysuserFiledLimits();
            // The list-screen field key.
            string Jsonstr = SysUserFileBll.GetSysUserFiledListJson("sp_WholesaleSalesConfirmOrderShowField", spUserID);
            SysUserFileBll = null;
            return Jsonstr;
        }

        /// <summary>
        /// 根据登录员工获取并保存批发商品列表字段结果
        /// </summary>
        /// <param name="spUserID">登陆员工号</param>
        /// <returns>批发订单商品字段集</returns>
        public string GetWholesaleSalesConfirmOrder_ProductField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits SysUserFileBll = new SysBase.bllSysuserFiledLimits();
            // Field key for the product grid on the confirmation order.
            string Jsonstr = SysUserFileBll.GetSysUserFiledListJson("sp_WholesaleSalesConfirmOrder_productField", spUserID);
            SysUserFileBll = null;
            return Jsonstr;
        }

        /// <summary>
        /// 批发确认订单获取批发订单商品列表
        /// </summary>
        /// <param name="spWholesaleSalesConfirmOrder_id">批发确认单id</param>
        /// <returns>批发确认订单商品列表</returns>
        public DataTable WholesaleSalesConfirmOrderr_ProductsDataList(string spWholesaleSalesConfirmOrder_id,string spStorage_id)
        {
            // Takes the confirmation id and storage id, but no organisation id, unlike the other
            // product list methods here.
            return dacObj.WholesaleSalesConfirmOrderr_ProductsDataList(spWholesaleSalesConfirmOrder_id, spStorage_id);
        }
    }
}
