/*
 * Business-layer facade for products. The constructor picks a MySql or MsSql data-access object
 * from the global data tag, and every data method forwards to it unchanged. Add and Update carry
 * the product together with its unit, supplier, model and stock-detail lists in one call, and the
 * per-product getters read those related tables back by products_id. The two field methods read
 * per-user JSON field lists through bllSysuserFiledLimits.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SYS.Cmn;
using SYS.Model.basicinfo;
using SYS.Model.ProductsComm;
using SYS.Model.Inventory;
using SYS.Bll.SysBase;

namespace SYS.Bll.basicinfo
{
    public class bllproducts
    {

        /// <summary>
        /// Readonly, set once in the constructor and used by every data method.
        /// </summary>
        private readonly SYS.Interface.basicinfo.inproducts dac;
        public bllproducts()
        {
            string SysDataTag = SysCmnVar.DataTag;

            // Only "MYSQL", in any letter case, selects MySql; any other tag selects MsSql, and a
            // null tag throws on ToUpper.
            if (SysDataTag.ToUpper() == "MYSQL")
            {
                dac = (SYS.Interface.basicinfo.inproducts)SYS.Factory.basicinfo.facproducts.CreateObject("MySql.basicinfo.dacmyproducts");
            }
            else
            {
                // The cast throws InvalidCastException if the created object does not implement
                // inproducts.
                dac = (SYS.Interface.basicinfo.inproducts)SYS.Factory.basicinfo.facproducts.CreateObject("MsSql.basicinfo.dacmsproducts");
            }
        }

        #region BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string products_id)
        {
            // Plain pass-through of the data layer's bool.
            return dac.Exists(products_id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(SYS.Model.basicinfo.modproducts model, List<SYS.Model.basicinfo.modproduct_Unit> M_UnitModel, List<SYS.Model.basicinfo.modproducts_suppliers> M_suppliersModel, List<SYS.Model.basicinfo.modproducts_model> M_productsModel, List<SYS.Model.Inventory.modstocksdetail> M_StockModel)
        {
            // The product and its four related lists go to the data layer together; this class
            // checks none of them.
            return dac.Add(model, M_UnitModel, M_suppliersModel, M_productsModel, M_StockModel);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <returns>-5:已经存在该条码或条码被占用</returns>
        public int Update(SYS.Model.basicinfo.modproducts model, string lockTag, List<SYS.Model.basicinfo.modproduct_Unit> M_UnitModel, List<SYS.Model.basicinfo.modproducts_suppliers> M_suppliersModel, List<SYS.Model.basicinfo.modproducts_model> M_productsModel, List<SYS.Model.Inventory.modstocksdetail> M_StockModel)
        {
            // lockTag is forwarded untouched, alongside the same four lists that Add takes.
            return dac.Update(model, lockTag, M_UnitModel, M_suppliersModel, M_productsModel, M_StockModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(SYS.Model.basicinfo.modproducts model)
        {

            // Deletes by the whole model, not by ID.
            return dac.Delete(model);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public SYS.Model.basicinfo.modproducts GetModel(string products_id)
        {

            return dac.GetModel(products_id);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataTable GetList(SYS.Model.ProductsComm.modProductskQuery model, SYS.Model.SysPubvar.modDataByPage v_modelPage)
        {
            // The query model and the paging model are both forwarded unchanged, and the result is
            // a single DataTable.
            return dac.GetList(model, v_modelPage);
        }

        /// <summary>
        /// 根据产品内码，判断该产内码是否已经存在于数据库中
        /// </summary>
        /// <param name="products_encode"></param>
        /// <param name="products_id"></param>
        /// <returns></returns>
        public bool Existsproducts_encode(string products_encode, string products_id)
        {
            // Both the code and products_id are forwarded; the bool comes straight from the data
            // layer.
            return dac.Existsproducts_encode(products_encode, products_id);
        }

        /// <summary>
        /// 获得数据列表
        /// GetDataSetList
        /// </summary>
        public DataTable GetDataSetList(string strWhere)
        {
            // strWhere is forwarded as raw text, with no escaping here.
            return dac.GetDataSetList(strWhere);
        }

        /// <summary>
        /// 产品列表指定字段
        /// </summary>
        /// <param name="spUserID">用户ID</param>
        /// <returns></returns>
        public string GetProductsField(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // Key for the product list grid; GetShowQueryField uses a different key.
            return spFiledLimitsBll.GetSysUserFiledListJson("sp_products_field", spUserID);
        }

        #endregion  BasicMethod
        #region ExtensionMethod
        /// <summary>
        /// 查询产品指定字段信息
        /// </summary>
        /// <param name="spUserID">当前操作用户ID</param>
        /// <returns></returns>
        public string GetShowQueryField(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // Key for the product query display, read for the given user.
            return spFiledLimitsBll.GetSysUserFiledListJson("sp_productsShow_Field", spUserID);
        }
        #endregion

        #region 产品 型号表
        #region 获取产品型号列表
        /// <summary>
        /// 获取产品型号列表
        /// </summary>
        /// <param name="products_id"></param>
        /// <returns></returns>
        public DataTable GetProducts_Model(string products_id)
        {
            // Reads one product's model rows by products_id.
            return dac.GetProducts_Model(products_id);
        }
        #endregion
        #endregion

        #region 产品单位表
        #region 获取产品单位列表
        /// <summary>
        /// 获取产品单位列表
        /// </summary>
        /// <param name="products_id"></param>
        /// <returns></returns>
        public DataTable GetProducts_Unit(string products_id)
        {
            // Reads one product's unit rows by products_id.
            return dac.GetProducts_Unit(products_id);
        }
        #endregion
        #endregion

        #region 产品的供应商关系表

        #region 获取供应商列表
        /// <summary>
        /// 获取供应商列表
        /// </summary>
        /// <param name="products_id"></param>
        /// <returns></returns>
        public DataTable Getproducts_suppliers(string products_id)
        {
            // Reads one product's supplier rows by products_id.
            return dac.Getproducts_suppliers(products_id);
        }
        #endregion

        #endregion

        #region 在产商品现存量表
        #region 获取在产商品现存量列表
        /// <summary>
        /// 获取在产商品现存量列表
        /// </summary>
        /// <param name="products_id"></param>
        /// <returns></returns>
        public DataTable Getstocksdetail(string products_id)
        {
            // Reads one product's stock-detail rows by products_id.
            return dac.Getstocksdetail(products_id);
        }
        #endregion

        #endregion
    }
}
