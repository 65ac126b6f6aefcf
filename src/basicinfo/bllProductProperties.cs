/*
 * Handles product properties: add, update, delete, read one by PropertiesID, and paged listing are
 * forwarded to a data-access object chosen in the constructor from SysCmnVar.DataTag.
 * GetpropertiesField returns the grid's column headers for a user from bllSysuserFiledLimits. No
 * method checks or changes its arguments.
 */
using System;
using System.Data;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;
using SYS.Factory.basicinfo;
using SYS.Interface.basicinfo;
using SYS.Bll.SysBase;
using SYS.Cmn;

namespace SYS.Bll.basicinfo
{
    /// <summary>
    /// 业务逻辑类 bllProductProperties 的摘要说明。
    /// </summary>
    public class bllProductProperties
    {
        /// <summary>
        /// Assigned only in the constructor and used by every data method.
        /// </summary>
        private readonly inProductProperties dal;
       
        public bllProductProperties()
        {
            // MYSQL in any letter case selects the MySql class name and every other value the
            // MsSql one; a null DataTag throws NullReferenceException.
            if (SysCmnVar.DataTag.ToUpper() == "MYSQL")
                dal = (inProductProperties)facProductProperties.CreateObject("MySql.basicinfo.dacmyProductProperties");
            else
                dal = (inProductProperties)facProductProperties.CreateObject("MsSql.basicinfo.dacmsProductProperties");

        }
        #region  BasicMethod



        public int Add(modProductProperties model)
        {
            return dal.Add(model);
        }
        public int Update(modProductProperties model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// Like bllProductBrand, delete takes the full model; the fields used are chosen by the
        /// data layer.
        /// </summary>
        public int Delete(modProductProperties model)
        {
            return dal.Delete(model);
        }

   
        /// <summary>
        /// Returns the model the data layer builds for PropertiesID.
        /// </summary>
        public modProductProperties GetModel(string PropertiesID)
        {
            return dal.GetModel(PropertiesID);
        }

        /// <summary>
        /// v_modelPage carries the paging values, passed with the filter model unchanged.
        /// </summary>
        public DataTable GetList(modProductProperties model, modDataByPage v_modelPage)
        {
            return dal.GetList(model,v_modelPage);
        }

        public string GetpropertiesField(string spUserID)
        {
            bllSysuserFiledLimits bllDacObj = new bllSysuserFiledLimits();
            // Key for the properties grid headers, read for the user in spUserID.
            return bllDacObj.GetSysUserFiledListJson("sp_ProductProperties_field", spUserID);
        }

        #endregion  BasicMethod
    }
}
