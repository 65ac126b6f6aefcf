/*
 * In/out inventory data access: Add and Update take the header model with an IList of product
 * lines and report a bool, while the reads return DataSets filtered by a where string or
 * DataTables filtered by model objects.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SYS.Interface.GoodsWarehouse;
using SYS.Model.GoodsWarehouse;

namespace SYS.Interface.GoodsWarehouse
{
    /// <summary>
    /// Data access used by SYS.Bll.GoodsWarehouse.bllInOutInventory.
    /// </summary>
    public interface iInOutInventory
    {
        bool Add(modInOutInventory model, IList<modInOutInventory_products> spProductList);
        bool Update(modInOutInventory model, IList<modInOutInventory_products> spProductList);
        bool Delete(modInOutInventory model);
        /// <summary>
        /// Takes no key, so which record it returns is left to the implementing class.
        /// </summary>
        SYS.Model.GoodsWarehouse.modInOutInventory GetModel();
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        int GetRecordCount(string strWhere);
        /// <summary>
        /// startIndex and endIndex bound the page; GetRecordCount takes the same strWhere form and
        /// can be paired with it.
        /// </summary>
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        DataTable GetDataList(SYS.Model.GoodsWarehouse.modInOutInventory model);
        DataTable GetSelectProductsDataList(SYS.Model.ProductsComm.modProductskQuery spProductsQuery, string spPriceMonth);
        DataTable DataTableGetSelectProducts(SYS.Model.ProductsComm.modProductskQuery spProductsQuery);
        int AuditData(modInOutInventory model, string InventoryTag);
        int ProductsCount(string storage_id, string products_id, string InOutInventory_id);
    }
}
