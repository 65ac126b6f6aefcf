/*
 * Business layer for stock-check batches, grouped into planning, entry, audit, query, page
 * creation and next-code lookup. Each data method forwards its arguments unchanged to one
 * iStorageCheckBatch implementation picked in the constructor from SysCmnVar.DataTag and returns
 * its result as is, so all validation, status changes and counting happen there. The batch header
 * and product rows travel together in Add, Update, Register and ExcelAdd. Register and ExcelAdd
 * also carry a list of damage records typed from the interface namespace. The many show-field
 * methods each create a new bllSysuserFiledLimits per call and return the JSON it gives for a
 * fixed key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SYS.Interface.GoodsWarehouse;
using SYS.Cmn;
using SYS.Model.GoodsWarehouse;

namespace SYS.Bll.GoodsWarehouse
{
    public class bllStorageCheckBatch
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        private readonly SYS.Interface.GoodsWarehouse.iStorageCheckBatch dac;

        public bllStorageCheckBatch()
        {
            string DataTag=SYS.Cmn.SysCmnVar.DataTag;
            // MYSQL in any letter case picks the dacmy implementation, and every other tag picks
            // the SQL Server one. A null DataTag throws NullReferenceException from ToUpper.
            if (DataTag.ToUpper()=="MYSQL")
                dac = (iStorageCheckBatch)SYS.Factory.GoodsWarehouse.facStorageCheckBatch.CreateObject("MySql.GoodsWarehouse.dacmyStorageCheckBatch");
            else
                dac = (iStorageCheckBatch)SYS.Factory.GoodsWarehouse.facStorageCheckBatch.CreateObject("MsSql.GoodsWarehouse.dacmsStorageCheckBatch");
        }

        #region 盘点计划
        /// <summary>
        /// 盘点批次列表
        /// </summary>
        /// <param name="spProductsQuery"></param>
        /// <returns></returns>
        public DataTable GetList(modStorageCheckBathQuery spProductsQuery)
        {
            // The batch query object is forwarded as the filter, and the rows and columns come
            // from the data layer.
            return dac.GetList(spProductsQuery);
        }

        /// <summary>
        /// 获取商品
        /// </summary>
        /// <param name="spProductsQuery"></param>
        /// <returns></returns>
        public DataTable GetProductsList(SYS.Model.ProductsComm.modProductskQuery spProductsQuery)
        { 
            // This takes the shared product query type rather than the batch query, and forwards
            // it unchanged.
            return dac.GetProductsList(spProductsQuery);
        }

        /// <summary>
        /// 获取登记字段
        /// </summary>
        /// <returns></returns>
        public string GetStorageCheckBatchRegisterShowField(string strUserID)
        {
            // A new helper is built per call and resolves its own data layer from DataTag before
            // reading the fixed register key.
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StorageCheckBatchRegister_field");
            bllFiledLimits = null;
            return strPF;
        }
        /// <summary>
        /// 获取商品列表字段
        /// </summary>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public string GetStorageCheckBatchProductShowField(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This follows the same pattern with the batch product-list key.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StorageCheckBatchProductShowField");
            bllFiledLimits = null;
            return strPF;
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="model"></param>
        /// <param name="modelList"></param>
        /// <returns></returns>
        public int Add(modStorageCheckBatch model, List<modStorageCheckProduct> modelList)
        {
            // The batch and its product rows go down in one call, and the integer result is
            // whatever the data layer reports.
            return dac.Add(model, modelList);
        }

        /// <summary>
        /// 获取意向商品，根据计数方式的不同，正常商铺、意向商品会进行对比
        /// </summary>
        /// <param name="spProductsQuery"></param>
        /// <returns></returns>
        public DataTable GetBatchProducts(modStorageCheckBathQuery spProductsQuery)
        {
            // The batch query is forwarded as given, and any comparison between products happens
            // in the data layer.
            return dac.GetBatchProducts(spProductsQuery);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="model"></param>
        /// <param name="modelList"></param>
        /// <returns></returns>
        public int Update(modStorageCheckBatch model, List<modStorageCheckProduct> modelList)
        {
            // This has the same shape as Add: the header plus the full product list go down
            // together, and the result is passed back unchanged.
            return dac.Update(model, modelList);
        }
        /// <summary>
        /// 批次删除
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Delete(modStorageCheckBatch model)
        {
            // Only the model is sent, and the data layer decides which of its fields identify the
            // batch to remove.
            return dac.Delete(model);
        }
        /// <summary>
        /// 盘点明细列表
        /// </summary>
        /// <param name="checkBatchID"></param>
        /// <returns></returns>
        public DataTable GetRegisterProList(string checkBatchID)
        {
            // The batch id is taken as a plain string and forwarded unchanged.
            return dac.GetRegisterProList(checkBatchID);
        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="model"></param>
        /// <param name="modelList"></param>
        /// <param name="modelDamageList"></param>
        /// <returns></returns>
        public int Register(modStorageCheckBatch model, List<modStorageCheckProduct> modelList, List<SYS.Interface.GoodsWarehouse.modStorageCheckProductDamage> modelDamageList)
        {
            // Three inputs go down together: the batch header, its product rows and the damage
            // rows. The damage rows' type lives in the interface namespace rather than the model
            // one.
            return dac.Register(model, modelList, modelDamageList);
        }

        /// <summary>
        /// 获取登记详细
        /// </summary>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public string GetStorageCheckBatchRegisterProListShowField(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This follows the same helper pattern with the register-detail key.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StorageCheckBatchRegisterProListShowField");
            bllFiledLimits = null;
            return strPF;
        }

        /// <summary>
        /// 获取供应商
        /// </summary>
        /// <param name="products_id"></param>
        /// <returns></returns>
        public DataTable Getproducts_suppliers(string products_id)
        {
            // The lookup uses the product id alone, with no batch id.
            return dac.Getproducts_suppliers(products_id);
        }
        /// <summary>
        /// 获取生产批次
        /// </summary>
        /// <returns></returns>
        public DataTable GetManufacturersBacth(string checkBatchID, string products_id)
        {
            // This needs both the batch id and the product id, and both are forwarded as given.
            return dac.GetManufacturersBacth(checkBatchID, products_id);
        }


        /// <summary>
        /// 查看登记字段
        /// </summary>
        /// <returns></returns>
        public string GetStorageCheckBatchRegisterLookShowField(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This follows the same helper pattern with the register view key.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StorageCheckBatchRegisterLookShowField");
            bllFiledLimits = null;
            return strPF;
        }


        #endregion

        #region 盘点录入

        /// <summary>
        /// 盘点批次录入字段
        /// </summary>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public string StorageCheckBatchEnterShowFiled(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // The entry section's field lists use the same per-call helper with entry-specific
            // keys.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StorageCheckBatchEnterShowFiled");
            bllFiledLimits = null;
            return strPF;
        }

        /// <summary>
        /// 商品详细
        /// </summary>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public string StorageCheckBatchEnterProShowField(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This follows the same pattern with the entry product-detail key.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StorageCheckBatchEnterProShowField");
            bllFiledLimits = null;
            return strPF;
        }

        /// <summary>
        /// 录入盘盈数据
        /// </summary>
        /// <param name="checkBatchID"></param>
        /// <returns></returns>
        public int Enter(string checkBatchID, string Inputer, string operatTissueID)
        {
            // The batch id, Inputer and operatTissueID are forwarded in that order, and the
            // integer result comes from the data layer.
            return dac.Enter(checkBatchID, Inputer, operatTissueID);
        }
        /// <summary>
        /// 确认录入 撤销
        /// </summary>
        /// <param name="checkBatchID"></param>
        /// <param name="Inputer"></param>
        /// <returns></returns>
        public int EnterCancel(string checkBatchID, string Inputer)
        {
            // Unlike Enter, this takes no operatTissueID, so only the batch id and Inputer reach
            // the data layer.
            return dac.EnterCancel(checkBatchID, Inputer);
        }

        #endregion

        #region 盘点审核

        /// <summary>
        /// 审核列表
        /// </summary>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public string StorageCheckBatchAuditShowFiled(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // The audit section's field list is read through a new helper on each call.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StorageCheckBatchAuditShowFiled");
            bllFiledLimits = null;
            return strPF;
        }
       
        /// <summary>
        /// 审核详细列表
        /// </summary>
        /// <param name="checkBatchID"></param>
        /// <returns></returns>
        public DataTable GetAuditProList(string checkBatchID, string products_id, string AuditStatus)
        {
            // This filters by batch, product and AuditStatus, all raw strings passed straight
            // through.
            return dac.GetAuditProList(checkBatchID, products_id, AuditStatus);
        }

        /// <summary>
        /// 审核详细列表
        /// </summary>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public string StorageCheckBatchAuditProShowField(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This follows the same helper pattern with the audit product key.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StorageCheckBatchAuditProShowFiled");
            bllFiledLimits = null;
            return strPF;
        }
       
        /// <summary>
        /// 获取审核查看字段
        /// </summary>
        /// <returns></returns>
        public string StorageCheckBatchAuditLookShowField(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This follows the same helper pattern with the audit view key.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StorageCheckBatchAuditLookShowField");
            bllFiledLimits = null;
            return strPF;
        }

        /// <summary>
        /// 获取审核记录查看字段
        /// </summary>
        /// <returns></returns>
        public string RecordShowShowField(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // The key must match the stored name exactly, including its _field suffix, which
            // differs from the ShowField keys around it.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_RecordShow_field");
            bllFiledLimits = null;
            return strPF;
        }
        /// <summary>
        /// 获取商品库审核记录查看字段
        /// </summary>
        /// <returns></returns>
        public string libraryShowShowField(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This follows the same helper pattern with the library record key, which also ends in
            // _field.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_libraryShow_field");
            bllFiledLimits = null;
            return strPF;
        }

        /// <summary>
        /// 审核一条商品
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int AuditOnePro(modStorageCheckProductAudit model)
        {
            // A single product audit model is forwarded here, while AuditBatch takes a list of the
            // same type.
            return dac.AuditOnePro(model);
        }
        /// <summary>
        /// 批量审核
        /// </summary>
        /// <param name="ModelList"></param>
        /// <returns></returns>
        public int AuditBatch(List<modStorageCheckProductAudit> ModelList)
        {
            // The whole list goes down in one call, so the data layer decides how a partial
            // failure is handled.
            return dac.AuditBatch(ModelList);
        }
        /// <summary>
        /// 批量审核字段
        /// </summary>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public string StorageCheckAuditBatchShowField(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This follows the same helper pattern with the batch-audit key.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StorageCheckAuditBatchShowFiled");
            bllFiledLimits = null;
            return strPF;
        }
        #endregion

        #region 盘点查询

        /// <summary>
        /// 盘点批次查询列表
        /// </summary>
        /// <param name="spProductsQuery"></param>
        /// <returns></returns>
        public DataTable GetQueryList(modStorageCheckBathQuery spProductsQuery)
        {
            // The query section uses the same batch query type as GetList but calls a separate
            // data-layer method.
            return dac.GetQueryList(spProductsQuery);
        }

        /// <summary>
        /// 录入字段
        /// </summary>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public string StorageCheckBatchQueryShowFiled(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This follows the same helper pattern with the query list key.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StorageCheckBatchQueryShowFiled");
            bllFiledLimits = null;
            return strPF;
        }
        /// <summary>
        /// 盘点查询查看字段
        /// </summary>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public string StorageCheckBatchQueryLookShowField(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This follows the same helper pattern with the query view key.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_StorageCheckBatchQueryLookShowField");
            bllFiledLimits = null;
            return strPF;
        }
        /// <summary>
        /// 通过商品id验证该商品是否在盘点批次下有盘点计划
        /// </summary>
        /// <returns></returns>
        public DataTable ExistPro(string products_idStr, string checkBatchID, string storage_id)
        {
            // products_idStr is forwarded as one string, and the data layer decides how several
            // ids are packed into it.
            return dac.ExistPro(products_idStr, checkBatchID, storage_id);
        }


        /// <summary>
        /// 盘点批次查询商品详细
        /// </summary>
        /// <returns></returns>
        public DataTable GetQueryProList(string checkBatchID, string products_id, string AuditStatus)
        {
            // This uses the same three string filters as GetAuditProList, sent to the query-side
            // method instead.
            return dac.GetQueryProList(checkBatchID, products_id, AuditStatus);
        }

        #endregion

        #region 页面添加
        /// <summary>
        /// 页面创建盘点批次
        /// </summary>
        /// <param name="model"></param>
        /// <param name="brandOrcategories"></param>
        /// <returns></returns>
        public int BatchAdd(modStorageCheckBatch model, string brandOrcategories)
        {
            // brandOrcategories is forwarded as one string next to the batch model, and the data
            // layer decides how products are selected from it.
            return dac.BatchAdd(model,brandOrcategories);
        }
        /// <summary>
        /// excel添加
        /// </summary>
        /// <param name="model"></param>
        /// <param name="modelList"></param>
        /// <param name="modelDamageList"></param>
        /// <returns></returns>
        public int ExcelAdd(modStorageCheckBatch model, List<modStorageCheckProduct> modelList, List<SYS.Interface.GoodsWarehouse.modStorageCheckProductDamage> modelDamageList)
        {
            // This takes the same three inputs as Register, sent to the Excel import path.
            return dac.ExcelAdd(model, modelList, modelDamageList);
        }
        #endregion

        #region 得到最新的盘点批次编码

        /// <summary>
        /// 得到最新的盘点批次编码
        /// </summary>
        /// <returns></returns>
        public string GetMax()
        {
            // The code string is returned as the data layer produces it, and nothing is formatted
            // or cached here.
            return dac.GetMax();
        }
        #endregion
    }
}
