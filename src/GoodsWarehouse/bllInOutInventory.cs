/*
 * Business layer for stock in/out documents. Every data call is forwarded to one iInOutInventory
 * implementation picked in the constructor from SysCmnVar.DataTag, and the only logic of its own
 * is turning a result table into modInOutInventory objects. Header and product lines travel
 * together in Add and Update, so the data layer receives both in one call. GetModelList chains
 * GetList into DataTableToList, and GetAllList reuses GetList with an empty condition. The
 * show-field methods each build a new bllSysuserFiledLimits and return the JSON it produces for a
 * fixed key, so they share no state with the dal field.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SYS.Interface.GoodsWarehouse;
using SYS.Model.GoodsWarehouse;

namespace SYS.Bll.GoodsWarehouse
{
    public class bllInOutInventory
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        private readonly SYS.Interface.GoodsWarehouse.iInOutInventory dal;

        public bllInOutInventory()
        {
            string DataTag = SYS.Cmn.SysCmnVar.DataTag;
            // MYSQL in any letter case selects the MySql factory name, and any other tag selects
            // the SQL Server one. ToUpper throws NullReferenceException if DataTag is null, so the
            // setting must be loaded before this class is built.
            if (DataTag.ToUpper() == "MYSQL")
            {
                dal = (iInOutInventory)SYS.Factory.GoodsWarehouse.facInOutInventory.CreateObject("MySql.GoodsWarehouse.dacmsInOutInventory");
            }
            else
            {
                dal = (iInOutInventory)SYS.Factory.GoodsWarehouse.facInOutInventory.CreateObject("MsSql.GoodsWarehouse.dacmsInOutInventory");
            }
        }
       
        /// <summary>
        /// 添加基础数据及商品
        /// </summary>
        /// <param name="model"></param>
        /// <param name="spProductList"></param>
        /// <returns></returns>
        public bool Add(modInOutInventory model, IList<modInOutInventory_products> spProductList)
        {
            // The header and its product lines are handed over in one call, and the bool comes
            // back unchanged from the data layer.
            return dal.Add(model, spProductList);
        }

        /// <summary>
        /// 根据条件更新一条数据   
        /// </summary>
        public bool Update(modInOutInventory model, IList<modInOutInventory_products> spProductList)
        { 
            // This uses the same pairing as Add: the model and its full product list go together,
            // and the data layer's bool is returned as is.
            return  dal.Update(model,spProductList);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Delete(modInOutInventory model)
        {
            return dal.Delete(model);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public SYS.Model.GoodsWarehouse.modInOutInventory GetModel()
        {

            // It takes no key, so the data layer alone decides which record comes back.
            return dal.GetModel();
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is passed on as given, and the data layer decides how it is applied.
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Top, strWhere and filedOrder reach the data layer unchanged.
            return dal.GetList(Top, strWhere, filedOrder);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<modInOutInventory> GetModelList(string strWhere)
        {
            // This reuses the same query as GetList and then converts only its first table. A
            // DataSet with no tables makes Tables[0] throw.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        
        /// <summary>
        /// 将DataTable格式化为List
        /// </summary> 
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<modInOutInventory> DataTableToList(DataTable dt)
        {
            // An empty table yields an empty list, never null, because the loop is skipped and
            // this list is returned as created.
            List<modInOutInventory> modelList = new List<modInOutInventory>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                modInOutInventory model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new modInOutInventory();
                    // The != null test alone cannot catch database NULLs, because the row indexer
                    // returns DBNull.Value for them. DBNull's ToString is the empty string, so the
                    // second test is what skips them and leaves the property at its default. A
                    // column missing from the table throws ArgumentException here.
                    if (dt.Rows[n]["InOutInventory_id"] != null && dt.Rows[n]["InOutInventory_id"].ToString() != "")
                    {
                        model.InOutInventory_id = dt.Rows[n]["InOutInventory_id"].ToString();
                    }
                    if (dt.Rows[n]["TissueID"] != null && dt.Rows[n]["TissueID"].ToString() != "")
                    {
                        model.TissueID = dt.Rows[n]["TissueID"].ToString();
                    }
                    if (dt.Rows[n]["storage_id"] != null && dt.Rows[n]["storage_id"].ToString() != "")
                    {
                        model.storage_id = dt.Rows[n]["storage_id"].ToString();
                    }
                    if (dt.Rows[n]["InOutInventoryTag"] != null && dt.Rows[n]["InOutInventoryTag"].ToString() != "")
                    {
                        model.InOutInventoryTag = dt.Rows[n]["InOutInventoryTag"].ToString();
                    }
                    if (dt.Rows[n]["InOutInventoryType"] != null && dt.Rows[n]["InOutInventoryType"].ToString() != "")
                    {
                        model.InOutInventoryType = dt.Rows[n]["InOutInventoryType"].ToString();
                    }
                    if (dt.Rows[n]["InOutInventoryTypeName"] != null && dt.Rows[n]["InOutInventoryTypeName"].ToString() != "")
                    {
                        model.InOutInventoryTypeName = dt.Rows[n]["InOutInventoryTypeName"].ToString();
                    }
                    if (dt.Rows[n]["InOutInventoryOldOrderID"] != null && dt.Rows[n]["InOutInventoryOldOrderID"].ToString() != "")
                    {
                        model.InOutInventoryOldOrderID = dt.Rows[n]["InOutInventoryOldOrderID"].ToString();
                    }
                    if (dt.Rows[n]["InOutInventoryAgentMan"] != null && dt.Rows[n]["InOutInventoryAgentMan"].ToString() != "")
                    {
                        model.InOutInventoryAgentMan = dt.Rows[n]["InOutInventoryAgentMan"].ToString();
                    }
                    if (dt.Rows[n]["InOutInventoryRemark"] != null && dt.Rows[n]["InOutInventoryRemark"].ToString() != "")
                    {
                        model.InOutInventoryRemark = dt.Rows[n]["InOutInventoryRemark"].ToString();
                    }
                    if (dt.Rows[n]["InOutInventoryMan"] != null && dt.Rows[n]["InOutInventoryMan"].ToString() != "")
                    {
                        model.InOutInventoryMan = dt.Rows[n]["InOutInventoryMan"].ToString();
                    }
                    if (dt.Rows[n]["InOutInventoryTime"] != null && dt.Rows[n]["InOutInventoryTime"].ToString() != "")
                    {
                        // DateTime.Parse uses the current culture, so text that culture cannot
                        // read throws FormatException and aborts the whole conversion. A value the
                        // driver already returned as DateTime goes through its default ToString
                        // first, which drops fractions of a second: 10:15:30.250 comes back as
                        // 10:15:30.
                        model.InOutInventoryTime = DateTime.Parse(dt.Rows[n]["InOutInventoryTime"].ToString());
                    }
                    if (dt.Rows[n]["InOutInventoryauditMan"] != null && dt.Rows[n]["InOutInventoryauditMan"].ToString() != "")
                    {
                        model.InOutInventoryauditMan = dt.Rows[n]["InOutInventoryauditMan"].ToString();
                    }
                    if (dt.Rows[n]["InOutInventoryauditTime"] != null && dt.Rows[n]["InOutInventoryauditTime"].ToString() != "")
                    {
                        // Unlike InOutInventoryTime and InputTime, the audit time is kept as the
                        // raw text of the column, in whatever format ToString gives it.
                        model.InOutInventoryauditTime = dt.Rows[n]["InOutInventoryauditTime"].ToString();
                    }
                    if (dt.Rows[n]["InOutInventoryauditResult"] != null && dt.Rows[n]["InOutInventoryauditResult"].ToString() != "")
                    {
                        model.InOutInventoryauditResult = dt.Rows[n]["InOutInventoryauditResult"].ToString();
                    }
                    if (dt.Rows[n]["Inputer"] != null && dt.Rows[n]["Inputer"].ToString() != "")
                    {
                        model.Inputer = dt.Rows[n]["Inputer"].ToString();
                    }
                    if (dt.Rows[n]["InputTime"] != null && dt.Rows[n]["InputTime"].ToString() != "")
                    {
                        // This is the same culture-dependent parse as InOutInventoryTime, with the
                        // same loss of sub-second parts.
                        model.InputTime = DateTime.Parse(dt.Rows[n]["InputTime"].ToString());
                    }
                    if (dt.Rows[n]["IsDeleted"] != null && dt.Rows[n]["IsDeleted"].ToString() != "")
                    {
                        model.IsDeleted = dt.Rows[n]["IsDeleted"].ToString();
                    }

                    // Every row produces one model, even a row whose columns were all empty, so
                    // the list count always equals dt.Rows.Count.
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // This calls this class's GetList with an empty condition string, and the data layer
            // decides what that returns.
            return GetList("");
        }
        /// <summary>
        /// 获得查询分页数据
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // strWhere is forwarded unchanged, and the count is the data layer's.
            return dal.GetRecordCount(strWhere);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // startIndex and endIndex are passed through unchanged, and the data layer decides
            // whether they are inclusive.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        /// <summary>
        /// 进销存矩阵视图数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetInOutInventoryDataList(SYS.Model.GoodsWarehouse.modInOutInventory model)
        {
            // The model serves as the query filter here and is handed to the data layer's
            // GetDataList.
            return dal.GetDataList(model);
        }

        /// <summary>
        /// 获取SP_InOutInventory（进销存字段）
        /// </summary>
        /// <returns></returns>
        public string GetInOutInventoryShowField(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This looks up the fixed key sp_InOutInventoryShowField through a new helper, which
            // picks its own data layer from DataTag when it is constructed.
            string strPosition = bllFiledLimits.GetSysUserFiledListJson("sp_InOutInventoryShowField");
            bllFiledLimits = null;
            return strPosition;
        }

        /// <summary>
        /// 订单商品矩阵视图数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetSelectProductsDataList(SYS.Model.ProductsComm.modProductskQuery spProductsQuery,string spPriceMonth)
        {
            // spPriceMonth goes to the data layer untouched, alongside the product query.
            return dal.GetSelectProductsDataList(spProductsQuery, spPriceMonth);
        }



        /// <summary>
        /// 获取（SP_InOutInventory_Product_Edit）订单商品编辑字段
        /// </summary>
        /// <returns></returns>
        public string GetInOutInventory_ProductEditField(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This follows the same pattern with the product-edit key, and the helper is again
            // created per call.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_InOutInventory_ProductEditShowField");
            bllFiledLimits = null;
            return strPF;
        }

        /// <summary>
        /// 订单列印数据查询字段
        /// </summary>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public string GetProductPrintShowField(string strUserID)
        {
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            // This follows the same pattern with the product-print key.
            string strPF = bllFiledLimits.GetSysUserFiledListJson("sp_InOutInventory_ProductPrintShowField");
            bllFiledLimits = null;
            return strPF;
        }

        /// <summary>
        /// 选择订单商品列表数据
        /// </summary>
        /// <param name="spProductsQuery"></param>
        /// <returns></returns>
        public DataTable DataTableGetSelectProducts(SYS.Model.ProductsComm.modProductskQuery spProductsQuery)
        {
            // The product query is forwarded unchanged, and the table comes from the data layer.
            return dal.DataTableGetSelectProducts(spProductsQuery);
        }


        /// <summary>
        /// 出入库提交或 确认 撤销
        /// </summary>
        /// <param name="model"></param>
        /// <param name="InventoryTag"></param>
        /// <returns></returns>
        public int AuditData(modInOutInventory model, string InventoryTag)
        {
            // InventoryTag is forwarded with the model, and the integer result is whatever the
            // data layer reports.
            return dal.AuditData(model, InventoryTag);
        }
        /// <summary>
        /// 订货商品入、出库验证
        /// </summary>
        /// <param name="storage_id"></param>
        /// <param name="products_id"></param>
        /// <param name="InOutInventory_id"></param>
        /// <returns></returns>
        public int ProductsCount(string storage_id, string products_id, string InOutInventory_id)
        { 
            // The warehouse, product and document ids are forwarded as given, and the count comes
            // from the data layer.
            return dal.ProductsCount(storage_id, products_id, InOutInventory_id);
        }

    }
}
