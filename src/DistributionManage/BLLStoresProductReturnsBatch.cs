/*
 * Business layer for store return batches. When constructed, it chooses the MySQL or SQL Server
 * data class from the global SysCmnVar.DataTag, and it passes each call straight to that class.
 * Callers use it to check and save batches with their product lines, set a status, confirm or
 * reject delivery, audit, and query return details and store delivery data. No method adds logic
 * of its own, so return values and exceptions are whatever the data class produces. Every method
 * relies on the dal field set in the constructor.
 */
using SYS.Interface.DistributionManage;
using SYS.Factory.DistributionManage;
using SYS.Model.DistributionManage;
using SYS.Model.SysPubvar;
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn; 

namespace SYS.Bll.DistributionManage 
{ 
    /// <summary>
    /// 门店分配-门店退货单业务层
    /// </summary>
    public class BLLStoresProductReturnsBatch 
    {
        #region < 构造函数、析构函数 >
        /// <summary>
        /// Chosen once per instance from the global data tag. A later change to SysCmnVar.DataTag
        /// does not affect instances that already exist.
        /// </summary>
        private readonly IStoresProductReturnsBatch dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public BLLStoresProductReturnsBatch()
        {
            string strTag = SysCmnVar.DataTag;
            // The tag is upper-cased before the compare, so "mysql" and "MYSQL" both select MySQL
            // and any other tag selects SQL Server. A null tag throws NullReferenceException here.
            if (strTag.ToUpper() == "MYSQL")
            {
                // The cast throws InvalidCastException if the factory returns an object that does
                // not implement IStoresProductReturnsBatch.
                dal = (IStoresProductReturnsBatch)FacStoresProductReturnsBatch.CreateObject("MySql.DistributionManage.DacStoresProductReturnsBatch");
            }
            else
            {
                dal = (IStoresProductReturnsBatch)FacStoresProductReturnsBatch.CreateObject("MsSql.DistributionManage.DacStoresProductReturnsBatch");
            }
        }
        #endregion

        #region < 常用方法 >
        /// <summary>
        /// 判断某单据ID是否存在
        /// </summary>
        /// <param name="productReturnsBatchID">退货单ID</param>
        /// <returns></returns>
        public bool Exists(string productReturnsBatchID)
        {
            return dal.Exists(productReturnsBatchID);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="productReturnsBatchID">退货单ID</param>
        /// <returns></returns>
        public int Delete(string productReturnsBatchID)
        {
            // The int comes back from the data class unchanged, with no checks in this layer.
            return dal.Delete(productReturnsBatchID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        /// <param name="productReturnsBatchIDlist"></param>
        /// <returns></returns>
        public int DeleteList(string productReturnsBatchIDlist)
        {
            // All ids arrive as one string rather than a list, and the separator format they must
            // use is handled by the data class.
            return dal.DeleteList(productReturnsBatchIDlist);
        }
        #endregion

        /// <summary>
        /// 退货单明细查询
        /// </summary>
        /// <param name="model">退货单查询实体</param>
        /// <returns></returns>
        public DataTable GetProductReturnsBatchDt(ModelStoresProductReturnsBatch model)
        {
            // The batch model serves as the query filter here, and the data class's table is
            // returned as is.
            return dal.GetProductReturnsBatchDt(model);
        }

        /// <summary>
        /// 保存门店退货单
        /// </summary>
        /// <param name="ModelMain">退货单主表</param>
        /// <param name="ModelProductList">退货商品列表</param>
        /// <returns></returns>
        public string SaveProductReturnsBatch(ModelStoresProductReturnsBatch ModelMain, List<ModelStoresProductReturns> ModelProductList)
        {
            // The header and its product lines go to the data class in a single call, so keeping
            // the two consistent is left to that class. Its string result is passed back as is.
            return dal.SaveProductReturnsBatch(ModelMain, ModelProductList);
        }

        /// <summary>
        /// 设置门店退货批次表的状态
        /// </summary>
        /// <param name="productReturnsBatchID">门店退货批次表ID</param>
        /// <param name="status">状态</param>
        /// <returns>-2 受供应商限制， -1 表示原状态不允许删除  1 表示成功 0 表示失败</returns>
        public int SetProductReturnsBatchStatus(string productReturnsBatchID, string status)
        {
            // Callers should branch on the documented codes. For example, -1 means the batch's
            // current status does not allow the change, and 1 means success.
            return dal.SetProductReturnsBatchStatus(productReturnsBatchID, status);
        }

        /// <summary>
        /// 获取门店退货批次表的状态描述
        /// </summary>
        /// <param name="returnsTypeID">门店退货批次表ID</param>
        /// <returns>状态描述</returns>
        public string GetProductReturnsBatchStatus(string returnsTypeID)
        {
            return dal.GetProductReturnsBatchStatus(returnsTypeID);
        }

        /// <summary>
        /// 获取门店退货明细列表
        /// </summary>
        /// <param name="model">查询实体</param>
        /// <param name="storage_id">门店ID</param>
        /// <returns>退货明细列表</returns>
        public DataTable GetProductReturnsList(ModelStoresProductReturns model, string storage_id)
        {
            // The store id travels as its own argument beside the query model, and both go to the
            // data class unchanged.
            return dal.GetProductReturnsList(model, storage_id);
        }
        /// <summary>
        /// 门店配送单查询
        /// </summary>
        /// <param name="model">查询实体</param>
        /// <param name="storage_id">门店ID</param>
        /// <returns>门店配送单查询</returns>
        public DataTable GetStoresProductsList(ModelStoresApplyAllocationProducts model, string storage_id)
        {
            // Takes the allocation-products query model, not the returns model, along with the
            // store id.
            return dal.GetStoresProductsList(model, storage_id);
        }

        /// <summary>
        /// 门店退货配送方配送确认或者拒绝
        /// </summary>
        /// <param name="model"> 门店退货批次主表实体</param>
        /// <returns>配送确认或者拒绝结果</returns>
        public int StoresReturnConfirm(ModelStoresProductReturnsBatch model)
        {
            // One method covers both confirmation and rejection, using the batch model it
            // receives. The data class's int result comes back unchanged.
            return dal.StoresReturnConfirm(model);
        }

        /// <summary>
        /// 门店退货审核
        /// </summary>
        /// <param name="model"> 门店退货批次主表实体</param>
        /// <returns></returns>
        public int AuditStoresReturn(ModelStoresProductReturnsBatch model)
        {
            // The audit result is the data class's int, returned without any checks here.
            return dal.AuditStoresReturn(model);
        }

        /// <summary>
        /// 获取门店调拨退货给配送方数据
        /// </summary>
        /// <param name="model">门店分配查询实体</param>
        /// <returns></returns> 
        public DataTable GetStoresDtByProductsReurns(ModelStoresApplyAllocation model)
        {
            // Takes the allocation query model rather than the return batch model, and returns the
            // data class's table.
            return dal.GetStoresDtByProductsReurns(model);
        }
    } 
} 
