/*
 * Wraps in/out inventory product rows for callers above the data layer. The constructor picks a
 * MySQL or SQL Server data-access object once, and every other method forwards to it. GetModelList
 * and DataTableToList turn the first table of a query result into typed models. They copy each
 * column only when it holds non-empty text and parse the numeric columns as decimal.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SYS.Cmn;
using SYS.Model.GoodsWarehouse;
using SYS.Interface.GoodsWarehouse;
using SYS.Factory.GoodsWarehouse;

namespace SYS.Bll.GoodsWarehouse
{
	/// <summary>
	/// 出入库产品信息表
	///</summary>
	public class bllInOutInventory_products
	{
        ///<summary>
        ///Dac的对象
        ///</summary>
        private readonly iInOutInventory_products dal;


        /// <summary>
        /// 构造函数
        /// </summary>
        public bllInOutInventory_products()
        {
            // 判断使用什么数据的数据源，选择相应的数据处理类
            string strDataSource = SysCmnVar.DataTag;
            // The tag is upper-cased before comparing, so "mysql" or "MySql" both pick the MySQL
            // class, and any other value, including an empty string, falls to the SQL Server
            // class. DataTag must be non-null because ToUpper is called on it.
            if (strDataSource.ToUpper() == "MYSQL")
            {
                // The factory result is cast to the interface, so a non-null object that does not
                // implement iInOutInventory_products throws InvalidCastException and construction
                // fails.
                dal = (iInOutInventory_products)facInOutInventory_products.CreateObject("MySql.GoodsWarehouse.dacmsInOutInventory_products");
            }
            else
            {
                dal = (iInOutInventory_products)facInOutInventory_products.CreateObject("MsSql.GoodsWarehouse.dacmsInOutInventory_products");
            }

        }

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(modInOutInventory_products model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(modInOutInventory_products model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete()
		{
			
			return dal.Delete();
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public modInOutInventory_products GetModel()
		{
			
			return dal.GetModel();
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<modInOutInventory_products> GetModelList(string strWhere)
		{
			// Only the first table of the DataSet is converted, so the data layer must return at
			// least one table. A table with no rows gives an empty list, not null.
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<modInOutInventory_products> DataTableToList(DataTable dt)
		{
			List<modInOutInventory_products> modelList = new List<modInOutInventory_products>();
			// The row count is read once, and the loop reads rows by position from zero up to that
			// count.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				modInOutInventory_products model;
				for (int i = 0; i < rowsCount; i++)
				{
					model = new modInOutInventory_products();
					// A DBNull value becomes an empty string through ToString, so null database
					// values are skipped and the model keeps its default. Each column name must
					// exist in the table, or the row indexer throws.
					if (dt.Rows[i]["InOutInventory_products_id"] != null && dt.Rows[i]["InOutInventory_products_id"].ToString() != "")
					{
						model.InOutInventory_products_id = dt.Rows[i]["InOutInventory_products_id"].ToString();
					}
					if (dt.Rows[i]["InOutInventory_id"] != null && dt.Rows[i]["InOutInventory_id"].ToString() != "")
					{
						model.InOutInventory_id = dt.Rows[i]["InOutInventory_id"].ToString();
					}
					if (dt.Rows[i]["products_id"] != null && dt.Rows[i]["products_id"].ToString() != "")
					{
						model.products_id = dt.Rows[i]["products_id"].ToString();
					}
					if (dt.Rows[i]["products_ioUnit"] != null && dt.Rows[i]["products_ioUnit"].ToString() != "")
					{
						model.products_ioUnit = dt.Rows[i]["products_ioUnit"].ToString();
					}
					if (dt.Rows[i]["products_ioUnitCount"] != null && dt.Rows[i]["products_ioUnitCount"].ToString() != "")
					{
						// Numeric columns go through decimal.Parse with the current culture: text
						// "12.50" becomes 12.50m, while text that is not a number throws
						// FormatException and stops the whole conversion.
						model.products_ioUnitCount = decimal.Parse(dt.Rows[i]["products_ioUnitCount"].ToString());
					}
					if (dt.Rows[i]["InOutUnitNumber"] != null && dt.Rows[i]["InOutUnitNumber"].ToString() != "")
					{
						model.InOutUnitNumber = decimal.Parse(dt.Rows[i]["InOutUnitNumber"].ToString());
					}
					if (dt.Rows[i]["InOutNumber"] != null && dt.Rows[i]["InOutNumber"].ToString() != "")
					{
						model.InOutNumber = decimal.Parse(dt.Rows[i]["InOutNumber"].ToString());
					}
					if (dt.Rows[i]["products_SstockPrice"] != null && dt.Rows[i]["products_SstockPrice"].ToString() != "")
					{
						model.products_SstockPrice = decimal.Parse(dt.Rows[i]["products_SstockPrice"].ToString());
					}
					if (dt.Rows[i]["products_SwholesalePrice"] != null && dt.Rows[i]["products_SwholesalePrice"].ToString() != "")
					{
						model.products_SwholesalePrice = decimal.Parse(dt.Rows[i]["products_SwholesalePrice"].ToString());
					}
					if (dt.Rows[i]["products_SmembersPrice"] != null && dt.Rows[i]["products_SmembersPrice"].ToString() != "")
					{
						model.products_SmembersPrice = decimal.Parse(dt.Rows[i]["products_SmembersPrice"].ToString());
					}
					if (dt.Rows[i]["products_SretailPrice"] != null && dt.Rows[i]["products_SretailPrice"].ToString() != "")
					{
						model.products_SretailPrice = decimal.Parse(dt.Rows[i]["products_SretailPrice"].ToString());
					}
					if (dt.Rows[i]["products_ioRemark"] != null && dt.Rows[i]["products_ioRemark"].ToString() != "")
					{
						model.products_ioRemark = dt.Rows[i]["products_ioRemark"].ToString();
					}
						// Every row adds one model, even when all its columns were skipped, so the
						// list length always equals the row count.
						modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得全部数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Delegates to GetList(string) with an empty condition, leaving what an empty
			// condition means to the data layer.
			return GetList("");
		}


        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // The range bounds pass straight through; whether they are inclusive and where they
            // start is decided by the data layer.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
		#endregion  BasicMethod
	}
}
