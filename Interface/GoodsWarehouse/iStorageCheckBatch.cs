/*
 * Stocktaking batch data access, covering a batch from creation through registering counts,
 * entering and auditing its product lines. Batches are written as a modStorageCheckBatch header
 * with a list of modStorageCheckProduct lines. Register and ExcelAdd also take lines of
 * modStorageCheckProductDamage, a class declared in this interface namespace. Reads return
 * DataTables keyed by a checkBatchID string or filtered by modStorageCheckBathQuery.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SYS.Interface.GoodsWarehouse;
using SYS.Cmn;
using SYS.Model.GoodsWarehouse;

namespace SYS.Interface.GoodsWarehouse
{
    /// <summary>
    /// Data access used by SYS.Bll.GoodsWarehouse.bllStorageCheckBatch.
    /// </summary>
    public interface iStorageCheckBatch
    {
        DataTable GetList(modStorageCheckBathQuery spProductsQuery);
        DataTable GetProductsList(SYS.Model.ProductsComm.modProductskQuery spProductsQuery);
        int Add(modStorageCheckBatch model, List<modStorageCheckProduct> modelList);
        DataTable GetBatchProducts(modStorageCheckBathQuery spProductsQuery);
        int Update(modStorageCheckBatch model, List<modStorageCheckProduct> modelList);
        int Delete(modStorageCheckBatch model);
        DataTable GetRegisterProList(string checkBatchID);
        /// <summary>
        /// Each damage line holds checkBatchID, products_id, manufacturers_id, productionBatch, a
        /// nullable damageNumber and a damageRemark.
        /// </summary>
        int Register(modStorageCheckBatch model, List<modStorageCheckProduct> modelList, List<SYS.Interface.GoodsWarehouse.modStorageCheckProductDamage> modelDamageList);
        DataTable Getproducts_suppliers(string products_id);
        DataTable GetManufacturersBacth(string checkBatchID, string products_id);
        int Enter(string checkBatchID, string Inputer, string operatTissueID);
        /// <summary>
        /// Takes no operatTissueID, unlike Enter, so the two calls differ in their arguments.
        /// </summary>
        int EnterCancel(string checkBatchID, string Inputer);
        DataTable GetAuditProList(string checkBatchID, string products_id, string AuditStatus);
        int AuditOnePro(modStorageCheckProductAudit model);
        /// <summary>
        /// List form of AuditOnePro, taking many of the same audit model.
        /// </summary>
        int AuditBatch(List<modStorageCheckProductAudit> ModelList);
        DataTable GetQueryList(modStorageCheckBathQuery spProductsQuery);
        DataTable ExistPro(string products_idStr, string checkBatchID, string storage_id);
        DataTable GetQueryProList(string checkBatchID, string products_id, string AuditStatus);
        int BatchAdd(modStorageCheckBatch model, string brandOrcategories);
        int ExcelAdd(modStorageCheckBatch model, List<modStorageCheckProduct> modelList, List<SYS.Interface.GoodsWarehouse.modStorageCheckProductDamage> modelDamageList);
        string GetMax();
    }
}
