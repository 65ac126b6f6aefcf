/*
 * Warehouse-to-warehouse allocation documents are checked, deleted, saved and read through a data
 * object that the constructor selects by database tag. Every method forwards its arguments
 * unchanged and returns the data object's result. Saving sends the header and its product lines in
 * one call, and the product list query needs a storage ID besides the header model.
 */
using System;
using System.Data;
using SYS.Model.WarehouseAllocate;
using SYS.Interface.WarehouseAllocate;
using SYS.Factory.WarehouseAllocate;
using SYS.Cmn;
using System.Collections.Generic;
namespace SYS.Bll.WarehouseAllocate
{
    /// <summary>
    /// 仓间调拨单
    /// </summary>   
    public class BLLStoresWarehouseAllocateConfirm
    {
        /// <summary>
        /// Set once in the constructor; all methods below depend on it.
        /// </summary>
        private readonly IStoresWarehouseAllocateConfirm dal;
        public BLLStoresWarehouseAllocateConfirm()
        {
            string DataTag = SysCmnVar.DataTag;
            // MYSQL in any case chooses the MySql class; every other tag chooses MsSql. DataTag
            // must not be null.
            if (DataTag.ToUpper() == "MYSQL")
            {
                dal = FacStoresWarehouseAllocateConfirm.CreateObject("MySql.WarehouseAllocate.DacStoresWarehouseAllocateConfirm");
            }
            else
            {
                dal = FacStoresWarehouseAllocateConfirm.CreateObject("MsSql.WarehouseAllocate.DacStoresWarehouseAllocateConfirm");
            }
        }
        #region BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string Allocation_id)
        {
            return dal.Exists(Allocation_id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string Allocation_id)
        {
            // The int result is passed back as is; its meaning, such as rows affected, is set by
            // the data object.
            return dal.Delete(Allocation_id);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int DeleteList(string Allocation_idlist)
        {
            // Allocation_idlist is one string passed through unchanged; how several IDs are
            // separated inside it is left to the data object.
            return dal.DeleteList(Allocation_idlist);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public string SaveStoresWarehouseAllocateConfirm(ModelStoresWarehouseAllocateConfirm ModelMain, List<ModelStoresWarehouseAllocateConfirmproducts> ModelProductList)
        {
            // Header and product lines travel together in a single call, and the string the data
            // object returns is handed back without interpretation.
            return dal.SaveStoresWarehouseAllocateConfirm(ModelMain, ModelProductList);
        }

        /// <summary>
        /// 获取单据信息
        /// </summary>
        public DataTable GetStoresWarehouseAllocateConfirmDt(ModelStoresWarehouseAllocateConfirm model)
        {
            return dal.GetStoresWarehouseAllocateConfirmDt(model);
        }

        /// <summary>
        /// 获取产品列表
        /// </summary>
        public DataTable GetStoresWarehouseAllocateConfirmProductsList(ModelStoresWarehouseAllocateConfirm model, string storage_id)
        {
            // storage_id is sent alongside the header model rather than inside it, so callers must
            // supply it separately.
            return dal.GetStoresWarehouseAllocateConfirmProductsList(model, storage_id);
        }

        #endregion  BasicMethod
    }
}
