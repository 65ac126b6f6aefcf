/*
 * Business-layer facade for storage allocation documents. It picks a MySql or MsSql data-access
 * implementation from the global data tag at construction, then forwards every existence check,
 * deletion, list query, save and audit to it unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SYS.Interface.GoodsWarehouse;
using SYS.Factory.GoodsWarehouse;
using SYS.Cmn;
using SYS.Model.GoodsWarehouse;

namespace SYS.Bll.GoodsWarehouse
{
    public class BLLStorageAllocation
    {
        /// <summary>
        /// Readonly data-access object fixed by the constructor.
        /// </summary>
        private readonly IStorageAllocation dal;
        public BLLStorageAllocation()
        {
            string SysDataTag = SysCmnVar.DataTag;

            // Only the tag "MYSQL", in any letter case, selects the MySql type; any other value,
            // including an unknown one, selects MsSql. A null tag throws on ToUpper.
            if (SysDataTag.ToUpper() == "MYSQL")
            {
                dal = (SYS.Interface.GoodsWarehouse.IStorageAllocation)FacStorageAllocation.CreateObject("MySql.GoodsWarehouse.DacStorageAllocation");
            }
            else
            {
                // The cast throws InvalidCastException if the created object does not implement
                // IStorageAllocation.
                dal = (SYS.Interface.GoodsWarehouse.IStorageAllocation)FacStorageAllocation.CreateObject("MsSql.GoodsWarehouse.DacStorageAllocation");
            }

        }

        #region 基本方法
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string allocation_id)
        {
            // Plain pass-through; no input checks are made here.
            return dal.Exists(allocation_id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string allocation_id)
        {
            return dal.Delete(allocation_id);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int DeleteList(string Allocation_idlist)
        {
            // Takes all ids as one string, whose format is interpreted by the data layer.
            return dal.DeleteList(Allocation_idlist);
        }


        #endregion  基本方法
        #region 扩展

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetStorageAllocationDt(ModelStorageAllocation model)
        {
            return dal.GetStorageAllocationDt(model);
        }

        /// <summary>
        /// 表头表身事务保存
        /// </summary>
        /// <returns></returns>
        public string SaveStorageAllocation(ModelStorageAllocation ModelMain, List<ModelStorageAllocationProducts> ModelProductList)
        {
            // The header and the product lines are passed together in one call, and the string
            // result comes back unchanged.
            return dal.SaveStorageAllocation(ModelMain, ModelProductList);
        }



        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetStorageAllocationProductsList(ModelStorageAllocationProducts model, string storage_id)
        {
            // storage_id is passed separately from the product model as a second filter.
            return dal.GetStorageAllocationProductsList(model,storage_id);
        }

        /// <summary>
        /// 审核单据
        /// </summary>
        /// <returns></returns>
        public int AuditStorageAllocation(ModelStorageAllocation model)
        {
            // Audit takes the whole document model and returns the data layer's integer as is.
            return dal.AuditStorageAllocation(model);
        }
        #endregion  扩展

    }
}
