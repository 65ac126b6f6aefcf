/*
 * Business-layer class for store retail-price adjustment orders and related product queries. It
 * covers product selection, add, update, audit, delete and list of adjustment orders, price-list
 * batch filtering, stock-warning product queries and product price history for an adjustment. The
 * constructor binds one data-access object from the global DataTag. Every method forwards its
 * arguments to it and returns its result unchanged.
 */
using System.Collections.Generic;
using System.Data;
using SYS.Interface;
using SYS.Interface.basicinfo;
using SYS.Model;
using SYS.Model.basicinfo;
using SYS.Model.ProductsComm;
using SYS.Model.SysPubvar;

namespace SYS.Bll.basicinfo
{
    /// <summary>
    /// 商品库存警告 商品零售价等数据 逻辑处理层
    /// </summary>
    public class bllProductRetailStores
    {
        /// <summary>
        /// Set only in the constructor and shared by every method of the instance.
        /// </summary>
        private readonly iProductRetailStores dal;
        #region 构造函数
        public bllProductRetailStores()
        {
            string nDataTag = SYS.Cmn.SysCmnVar.DataTag;
            // The tag is upper-cased, so the match ignores case. A non-matching tag takes the
            // MsSql branch, and a null tag throws.
            if (nDataTag.ToUpper() == "MYSQL")
                dal =
                    (iProductRetailStores)
                    SYS.Factory.basicinfo.facProductRetailStores.CreateObject("MySql.basicinfo.dacmsProductRetailStores");
            else
                dal =
                    (iProductRetailStores)
                    SYS.Factory.basicinfo.facProductRetailStores.CreateObject("MsSql.basicinfo.dacmsProductRetailStores");
        }
        #endregion


        #region 门店零售价调整单 方法
        public DataTable GetProducts_List(modProductskQuery spProductsQuery)
        {
            return dal.GetProducts_List(spProductsQuery);
        }


        /// <summary>
        /// 门店零售价调整单 增加
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(modProductRetailStoresAadjust model,
                        List < modProductRetailStoresAadjust_Product> modelNodeList)
        {
            // The header model and its product list are handed over together in one call, so both
            // reach the data layer at once. A null or empty list is forwarded as is.
            return dal.Add(model,modelNodeList);
        }

        /// <summary>
        /// 门店零售价调整单 获取列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DataTable GetList(modProductRetailStoresAadjust model)
        {
            return dal.GetList(model);
        }

        /// <summary>
        /// 门店零售价调整单 修改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(modProductRetailStoresAadjust model,
            List<modProductRetailStoresAadjust_Product> modelNodeList)
        {
            return dal.Update(model, modelNodeList);
        }


        /// <summary>
        /// 门店零售价调整单 审核/反审核
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Audit(modProductRetailStoresAadjust model)
        {
            // Takes only the header model; no line list is passed, unlike Add and Update.
            return dal.Audit(model);
        }

        /// <summary>
        /// 门店零售价调整单 删除
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Delete(modProductRetailStoresAadjust model)
        { return dal.Delete(model); }


        /// <summary>
        /// 价目表筛选
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DataTable GetBatchInfoList(modProductRetailStoresAadjust model)
        { return dal.GetBatchInfoList(model); }


        /// <summary>
        /// 处理商品督导相关的库存警告商品信息
        /// </summary>
        /// <param name="spProductsQuery"></param>
        /// <returns></returns>
        public DataTable GetQueryProductList(modProductskQuery spProductsQuery)
        {
            // Uses the same product query model as GetProducts_List but calls a separate
            // data-layer member.
            return dal.GetQueryProductList(spProductsQuery);
        }


        /// <summary>
        /// 门店零售价调价单申请-商品查询
        /// </summary>
        /// <param name="spmodQuery"></param>
        /// <param name="spProductsQuery"></param>
        /// <returns></returns>
        public DataTable GetStoresAadjust_ProductHistoryPriceQuery(modProductRetailStoresAadjust spmodQuery,
                                                                   modProductskQuery spProductsQuery)
        {
            // Forwards two models in order: the adjustment order model first, then the product
            // query model with the product filter.
            return dal.GetStoresAadjust_ProductHistoryPriceQuery(spmodQuery, spProductsQuery);
        }

        #endregion

    }
}
