/*
 * Business layer for inventory in/out types. It picks a data class by SysCmnVar.DataTag and
 * forwards add, update, delete, lookup, count and list queries to it. Its one piece of its own
 * logic turns a list DataTable into typed modInOutInventoryType objects. GetModelList chains the
 * where-clause query to that conversion, and GetAllList runs the same query with no condition.
 * Filters travel as where-clause strings built by the caller.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo; 
using SYS.Cmn;
using SYS.Bll.SysBase;

namespace SYS.Bll.basicinfo
{
    /// <summary>
    ///  业务操作方法
    /// </summary>
    public class bllInOutInventoryType
    {
        /// <summary>
        /// Chosen once in the constructor and read by every data method.
        /// </summary>
        private readonly iInOutInventoryType dal;
        public bllInOutInventoryType()
        {
            string DataTag = SysCmnVar.DataTag;
            // Case-insensitive MYSQL test. It picks the MySql factory key, and any other tag picks
            // the MsSql key.
            if (DataTag.ToUpper() == "MYSQL")
            { 
                dal = (iInOutInventoryType)SYS.Factory.basicinfo.facInOutInventoryType.CreateObject("MySql.basicinfo.dacmsInOutInventoryType"); 
            }
            else
            {
                dal = (iInOutInventoryType)SYS.Factory.basicinfo.facInOutInventoryType.CreateObject("MsSql.basicinfo.dacmsInOutInventoryType");
            }  
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">库存类型</param>
        /// <returns>-1-编码已经存在 0-失败 1-成功</returns>
        public int Add(SYS.Model.basicinfo.modInOutInventoryType model)
        {
            // Documented result codes: -1 means the code already exists, 0 means failure, 1 means
            // success.
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">库存类型</param>
        /// <returns>是否成功</returns>
        public bool Update(SYS.Model.basicinfo.modInOutInventoryType model)
        {
            // Update reports success as a bool, while Add and Delete return ints.
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="model">库存类型</param>
        public int Delete(SYS.Model.basicinfo.modInOutInventoryType model)
        {
            return dal.Delete(model);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        /// <param name="InventoryType_idlist">库存类型ID列表</param>
        /// <returns>是否成功</returns>
        public bool DeleteList(string InventoryType_idlist)
        {
            // All ids come in one string, and the data class handles its format.
            return dal.DeleteList(InventoryType_idlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="InventoryType_id">库存类型ID</param>
        /// <returns>实体</returns>
        public SYS.Model.basicinfo.modInOutInventoryType GetModel(int InventoryType_id)
        {
            // Unlike the other basic-info classes, this lookup takes an int id.
            return dal.GetModel(InventoryType_id);
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere">where条件</param>
        /// <returns>数据级</returns>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        /// <param name="Top">查询前N条数据 N-》Top</param>
        /// <param name="strWhere">条件语句</param>
        /// <param name="filedOrder">显示的顺序</param>
        /// <returns></returns>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // Top limits the number of rows, strWhere filters them, and filedOrder supplies the
            // ordering text. All three go through unchanged.
            return dal.GetList(Top, strWhere, filedOrder);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere">where语句</param>
        /// <returns>数据列表</returns>
        public List<SYS.Model.basicinfo.modInOutInventoryType> GetModelList(string strWhere)
        {
            // Runs the where-clause query and converts only its first table. A DataSet with no
            // tables would throw at Tables[0].
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 将DataTable 转换为实体列表
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>实体列表</returns>
        public List<SYS.Model.basicinfo.modInOutInventoryType> DataTableToList(DataTable dt)
        {
            // The list starts empty, so an empty table yields an empty list, never null.
            List<SYS.Model.basicinfo.modInOutInventoryType> modelList = new List<modInOutInventoryType>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                SYS.Model.basicinfo.modInOutInventoryType model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new modInOutInventoryType();
                    // Each column is copied only when its text is non-empty. DBNull becomes an
                    // empty string through ToString, so a null cell leaves the property at its
                    // default. A column missing from the table throws ArgumentException.
                    if (dt.Rows[n]["InventoryType_id"] != null && dt.Rows[n]["InventoryType_id"].ToString() != "")
                    {
                        // int.Parse throws FormatException on non-numeric text such as "12a", so
                        // one bad row stops the whole conversion.
                        model.InventoryType_id = int.Parse(dt.Rows[n]["InventoryType_id"].ToString());
                    }
                    if (dt.Rows[n]["InventoryTag"] != null && dt.Rows[n]["InventoryTag"].ToString() != "")
                    {
                        model.InventoryTag = dt.Rows[n]["InventoryTag"].ToString();
                    }
                    if (dt.Rows[n]["InventoryTypeCode"] != null && dt.Rows[n]["InventoryTypeCode"].ToString() != "")
                    {
                        model.InventoryTypeCode = dt.Rows[n]["InventoryTypeCode"].ToString();
                    }
                    if (dt.Rows[n]["InventoryTypeName"] != null && dt.Rows[n]["InventoryTypeName"].ToString() != "")
                    {
                        model.InventoryTypeName = dt.Rows[n]["InventoryTypeName"].ToString();
                    }
                    if (dt.Rows[n]["InventoryTypeRemark"] != null && dt.Rows[n]["InventoryTypeRemark"].ToString() != "")
                    {
                        model.InventoryTypeRemark = dt.Rows[n]["InventoryTypeRemark"].ToString();
                    }
                    if (dt.Rows[n]["Inputer"] != null && dt.Rows[n]["Inputer"].ToString() != "")
                    {
                        model.Inputer = dt.Rows[n]["Inputer"].ToString();
                    }
                    if (dt.Rows[n]["InputTime"] != null && dt.Rows[n]["InputTime"].ToString() != "")
                    {
                        // DateTime.Parse uses the current culture, so the same text can parse
                        // differently on servers with other regional settings.
                        model.InputTime = DateTime.Parse(dt.Rows[n]["InputTime"].ToString());
                    }
                    if (dt.Rows[n]["IsDeleted"] != null && dt.Rows[n]["IsDeleted"].ToString() != "")
                    {
                        model.IsDeleted = dt.Rows[n]["IsDeleted"].ToString();
                    }
                    // Rows are added in table order, so row n of dt becomes element n of the list.
                    modelList.Add(model);

                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <returns>数据列表</returns>
        public DataSet GetAllList()
        {
            // Goes through this class's own GetList, so it returns the raw DataSet, not the
            // converted list.
            return GetList("");
        }


        /// <summary>
        /// 获取总记录数
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>记录总数</returns>
        public int GetRecordCount(string strWhere)
        {
            // The count uses the same where-string form as GetList.
            return dal.GetRecordCount(strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="orderby">排序</param>
        /// <param name="startIndex">起始位置</param>
        /// <param name="endIndex">终下个位置</param>
        /// <returns>数据列表</returns>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // startIndex and endIndex bound the page and go to the data class unchanged, with no
            // range checks in this layer.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }

        public string GetInOutInventoryTypeShowField(string p)
        {
            bllSysuserFiledLimits bll = new bllSysuserFiledLimits();
            // GetSysUserFiledListJson is called here with the key alone, the one-argument form.
            string showJson = bll.GetSysUserFiledListJson("sp_InOutInventoryTypeShowField");
            bll = null;
            return showJson;
        }

        /// <summary>
        /// Filters by the fields of the model rather than by a where string.
        /// </summary>
        public DataTable GetDataList(SYS.Model.basicinfo.modInOutInventoryType vQueryObj)
        {
            return dal.GetDataList(vQueryObj);
        }

         
    }
} 
