/*
 * Business-layer logic for customer areas, which form a parent-child hierarchy identified by
 * codes. CRUD and list calls go to a data-access object chosen in the constructor. GetModelList
 * turns the data layer's DataSet into models through DataTableToList. GetCode builds a child
 * area's code from its parent code and a value the data layer returns for that parent, and
 * UpdateCode and UpdateList send code and parent changes back to the data layer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using SYS.Cmn;
using SYS.Model.basicinfo;
using SYS.Bll.SysBase;

namespace SYS.Bll.basicinfo
{
    public class bllcustomersarea
    {
        /// <summary>
        /// Readonly and assigned once from the global data tag; a null tag throws on ToUpper.
        /// </summary>
        private readonly SYS.Interface.basicinfo.icustomersarea dal;
        public bllcustomersarea()
        {
            string SysDataTag = SysCmnVar.DataTag;

            // Only "MYSQL", in any letter case, selects the dacmy type; any other tag selects
            // dacms.
            if (SysDataTag.ToUpper() == "MYSQL")
            {
                dal = (SYS.Interface.basicinfo.icustomersarea)SYS.Factory.basicinfo.faccustomersarea.CreateObject("MySql.basicinfo.dacmycustomersarea");
            }
            else
            {
                // The cast throws InvalidCastException if the created object does not implement
                // icustomersarea.
                dal = (SYS.Interface.basicinfo.icustomersarea)SYS.Factory.basicinfo.faccustomersarea.CreateObject("MsSql.basicinfo.dacmscustomersarea");
            }
        }
        #region  BasicMethod



        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(modcustomersarea model)
        {
            if (dal.Add(model))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(modcustomersarea model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string custareaID)
        {

            return dal.Delete(custareaID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public modcustomersarea GetModel(string custareaID)
        {

            return dal.GetModel(custareaID);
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
        public List<modcustomersarea> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Reads only the first table of the DataSet; a DataSet with no tables throws on
            // Tables[0].
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<modcustomersarea> DataTableToList(DataTable dt)
        {
            List<modcustomersarea> modelList = new List<modcustomersarea>();
            int rowsCount = dt.Rows.Count;
            // An empty table yields an empty list, never null.
            if (rowsCount > 0)
            {
                modcustomersarea model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new modcustomersarea();
                    // Each named column must exist in the table, or the DataRow indexer throws
                    // ArgumentException. DBNull values become empty strings through ToString.
                    model.custareaID = dt.Rows[n]["custareaID"].ToString();
                    model.custareaName = dt.Rows[n]["custareaName"].ToString();
                    model.custareaParentID = dt.Rows[n]["custareaParentID"].ToString();
                    model.custareaContent = dt.Rows[n]["custareaContent"].ToString();
                    model.custareaRemark = dt.Rows[n]["custareaRemark"].ToString();
                    model.Inputer = dt.Rows[n]["Inputer"].ToString();
                    // An empty InputTime leaves the model's default value. Otherwise
                    // DateTime.Parse uses the current culture and throws FormatException on text
                    // it cannot read.
                    if (dt.Rows[n]["InputTime"].ToString() != "")
                    {
                        model.InputTime = DateTime.Parse(dt.Rows[n]["InputTime"].ToString());
                    }
                    model.IsDeleted = dt.Rows[n]["IsDeleted"].ToString();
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
            // Calls GetList with an empty condition string.
            return GetList("");
        }



        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }

        /// <summary>
        /// 获取区域编号
        /// </summary>
        /// <param name="ParentID"></param>
        /// <returns></returns>
        public string GetNumber(string ParentID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("");
            return dal.GetNumber(strSql.ToString());
        }

        /// <summary>
        /// 根据父编码生成自身编码
        /// </summary> 
        public string GetCode(string ParentID)
        {
            StringBuilder strSql = new StringBuilder();
            // Doubles single quotes so the parent ID can sit inside the quoted SQL literal. A null
            // ParentID formats as empty text, giving custareaParentID=''.
            strSql.AppendFormat("custareaParentID='{0}' ", ParentID == null ? null : ParentID.Replace("'", "''"));
            // strType is the value the data layer returns for this parent; the branches below turn
            // it into the final code.
            string strType = dal.GetCode(strSql.ToString());
            int playLength = 0;
            int numberLength = 0;
            string number = "";
            string PlayCode = "";
            // Top-level areas: a value above 9 is used as is, otherwise one zero is prefixed. For
            // example, strType "3" gives "03" and "12" gives "12".
            if (ParentID == "0")
            {
                // strType must be numeric text within Int32 range, or Convert.ToInt32 throws.
                if (Convert.ToInt32(strType) > 9)
                    PlayCode = strType;
                else
                    PlayCode = "0" + strType;
            }
            else
            {

                // When the data layer returns "1", the code is the parent code followed by "01";
                // for parent "03" this gives "0301".
                if (strType == "1")
                {
                    PlayCode = ParentID + "0" + strType;
                }

                else
                {
                    // Compares ParentID's length with the length of its integer form to count
                    // leading zeros. "12" has none, so strType is used as is.
                    if (ParentID.Length == Convert.ToInt32(ParentID).ToString().Length)
                        PlayCode = strType;
                    else
                    {

                        playLength = ParentID.Length;
                        numberLength = Convert.ToInt32(ParentID).ToString().Length;
                        // Adds one "0" for each leading zero of ParentID. For example, ParentID
                        // "0301" parses to 301, the lengths are 4 and 3, so one zero is added and
                        // strType "302" yields "0302".
                        for (int i = 0; i < (playLength - numberLength); i++)
                        {
                            number += "0";
                        }
                        PlayCode = number + strType;

                    }
                }
            }
            return PlayCode;
        }

        /// <summary>
        /// 获取字段
        /// </summary>
        /// <returns></returns>
        public string GetField(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // Per-user JSON field list for the area grid.
            return spFiledLimitsBll.GetSysUserFiledListJson("sp_customersarea_field", spUserID);
        }

        /// <summary>
        /// 修改自身及父节点编码
        /// </summary>
        /// <param name="CustomerareaID"></param>
        /// <param name="Customerarea_code"></param>
        /// <returns></returns>
        public int UpdateCode(string CustomerareaID, string Customerarea_code, string PCustomerarea_code)
        {
            // Passes the area ID, the new code and the parent code together in one call.
            return dal.UpdateCode(CustomerareaID, Customerarea_code,PCustomerarea_code);
        }

        public int UpdateList(SYS.Model.basicinfo.modcustomersarea vmodcustomersarea, string ParentID)
        {
            // The area model and the parent ID are forwarded together, and the data layer's
            // integer is returned as is.
            return dal.UpdateList(vmodcustomersarea,ParentID);
        }
        #endregion  BasicMethod
    }
}
