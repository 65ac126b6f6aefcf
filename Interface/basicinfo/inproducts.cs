/*
 * Declares product data access. Add and Update write a modproducts together with four child lists:
 * units, suppliers, models and stock details. Update also takes a lockTag. Delete takes the model,
 * and GetModel and the child-table reads each take a products_id. GetList pages a product query,
 * and Existsproducts_encode checks an encode against a products_id.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SYS.Cmn;
using SYS.Model.basicinfo;
using SYS.Model.ProductsComm;
using SYS.Model.Inventory;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.bllproducts.
    /// </summary>
    public interface inproducts
    {
        bool Exists(string products_id);
        /// <summary>
        /// Writes the product and its units, suppliers, models and stock details in one call,
        /// returning an int.
        /// </summary>
        int Add(SYS.Model.basicinfo.modproducts model, List<SYS.Model.basicinfo.modproduct_Unit> M_UnitModel, List<SYS.Model.basicinfo.modproducts_suppliers> M_suppliersModel, List<SYS.Model.basicinfo.modproducts_model> M_productsModel, List<SYS.Model.Inventory.modstocksdetail> M_StockModel);
        /// <summary>
        /// Same child lists as Add, plus lockTag.
        /// </summary>
        int Update(SYS.Model.basicinfo.modproducts model, string lockTag, List<SYS.Model.basicinfo.modproduct_Unit> M_UnitModel, List<SYS.Model.basicinfo.modproducts_suppliers> M_suppliersModel, List<SYS.Model.basicinfo.modproducts_model> M_productsModel, List<SYS.Model.Inventory.modstocksdetail> M_StockModel);
        int Delete(SYS.Model.basicinfo.modproducts model);
        SYS.Model.basicinfo.modproducts GetModel(string products_id);
        DataTable GetList(SYS.Model.ProductsComm.modProductskQuery model, SYS.Model.SysPubvar.modDataByPage v_modelPage);
        /// <summary>
        /// Takes products_id as well as the encode.
        /// </summary>
        bool Existsproducts_encode(string products_encode, string products_id);
        DataTable GetDataSetList(string strWhere);
        DataTable GetProducts_Model(string products_id);
        DataTable GetProducts_Unit(string products_id);
        DataTable Getproducts_suppliers(string products_id);
        DataTable Getstocksdetail(string products_id);
    }
}
