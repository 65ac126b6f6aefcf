/*
 * Product line data access for in/out inventory, shaped like the header interface: bool-returning
 * writes, where-string reads returning DataSets, and a record count for paging.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SYS.Cmn;
using SYS.Model.GoodsWarehouse;
using SYS.Interface.GoodsWarehouse;

namespace SYS.Interface.GoodsWarehouse
{
    /// <summary>
    /// Data access used by SYS.Bll.GoodsWarehouse.bllInOutInventory_products.
    /// </summary>
    public interface iInOutInventory_products
    {
        bool Add(modInOutInventory_products model);
        bool Update(modInOutInventory_products model);
        /// <summary>
        /// Neither Delete nor GetModel takes a key, so the implementing class decides which rows
        /// they act on.
        /// </summary>
        bool Delete();
        modInOutInventory_products GetModel();
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        int GetRecordCount(string strWhere);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
    }
}
