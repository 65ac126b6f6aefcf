/*
 * Handles warehouse transfer orders through a data-access object that the constructor picks from
 * the database tag, and every method delegates to it. The calls cover existence checks, deletion,
 * querying, saving an order with its product lines, and auditing. Results come back unchanged as
 * bool, int, string or DataTable.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SYS.Interface.WarehouseAllocate;
using SYS.Cmn;
using SYS.Model.WarehouseAllocate;
using SYS.Factory.WarehouseAllocate;

namespace SYS.Bll.WarehouseAllocate
{
    /// <summary>
    /// 仓库调拨
    ///</summary>
    public class BLLWarehouseAllocate
    {
        ///<summary>
        ///Dac的对象
        ///</summary>
        private readonly IWarehouseAllocate dal;


        /// <summary>
        /// 构造函数
        /// </summary>
        public BLLWarehouseAllocate()
        {
            // 判断使用什么数据的数据源，选择相应的数据处理类
            string strDataSource = SysCmnVar.DataTag;
            // Any casing of mysql selects the MySQL class name, and every other non-null tag
            // selects the SQL Server one. Both names end in DacWarehouseAllocate and differ only
            // in their prefix.
            if (strDataSource.ToUpper() == "MYSQL")
            {
                dal = (IWarehouseAllocate)FacWarehouseAllocate.CreateObject("MySql.WarehouseAllocate.DacWarehouseAllocate");
            }
            else
            {
                dal = (IWarehouseAllocate)FacWarehouseAllocate.CreateObject("MsSql.WarehouseAllocate.DacWarehouseAllocate");
            }
        }

        #region  BasicMethod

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
            // Returns the data layer's integer, not a bool as Exists does.
            return dal.Delete(Allocation_id);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int DeleteList(string Allocation_idlist)
        {
            // All the ids travel as one string, and the data layer decides how they are separated.
            return dal.DeleteList(Allocation_idlist);
        }
        /// <summary>
        /// 仓库调拨对象
        /// </summary>
        /// <param name="model"></param>
        public DataTable GetStoresWarehouseAllocateDt(ModelStoresWarehouseAllocate model)
        {
            return dal.GetStoresWarehouseAllocateDt(model);
        }
        /// <summary>
        /// 保存仓库调拨单对象
        /// </summary>
        /// <param name="ModelMain"></param>
        /// <param name="ModelProductList"></param>
        public string SaveStoresWarehouseAllocate(ModelStoresWarehouseAllocate ModelMain, List<ModelStoresWarehouseAllocateproducts> ModelProductList)
        {
            // The header and the product list go in one call, and the list is not checked here for
            // null or empty.
            return dal.SaveStoresWarehouseAllocate(ModelMain, ModelProductList);
        }

        /// <summary>
        /// 仓库调拨单对象编辑中dg中内型
        /// </summary>
        /// <param name="model"></param>
        public DataTable GetStoresWarehouseAllocateProductsList(ModelStoresWarehouseAllocate model, string storage_id)
        {
            // storage_id is passed alongside the order, separate from the model's own fields.
            return dal.GetStoresWarehouseAllocateProductsList(model, storage_id);
        }

        /// <summary>
        /// 仓库调拨审核
        /// </summary>
        /// <param name="model"></param>
        public int AuditStoresWarehouse(ModelStoresWarehouseAllocate model)
        {
            // Audit returns an int from the data layer, while save returns a string.
            return dal.AuditStoresWarehouse(model);
        }

        /// <summary>
        /// 调拨申请查询
        /// </summary>
        /// <param name="model"></param>
        public DataTable GetStoresWarehouseAllocteQueryDt(ModelStoresWarehouseAllocate model, ModelStoresWarehouseAllocateConfirm modelConfirm)
        {
            // The order model and the confirmation model go together to one data-layer query.
            return dal.GetStoresWarehouseAllocteQueryDt(model, modelConfirm);
        }
        #endregion  BasicMethod
    }
}
