/*
 * Handles product brands: add, update, delete, read one by brand id, and paged listing all go to a
 * data-access object chosen in the constructor from SysCmnVar.DataTag. GetFiled reads the brand
 * grid's column headers per user from bllSysuserFiledLimits. Values pass through unchanged.
 */
using System;
using System.Data;
using SYS.Cmn;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;
using SYS.Factory.basicinfo;
using SYS.Interface.basicinfo;
using SYS.Bll.SysBase;
namespace SYS.Bll.basicinfo
{
    /// <summary>
    /// 业务逻辑类 bllProductBrand 的摘要说明。
    /// </summary>
    public class bllProductBrand
    {
        /// <summary>
        /// Set once in the constructor; readonly keeps all calls on the same implementation.
        /// </summary>
        private readonly inProductBrand dal;
       
        public bllProductBrand()
        {
            // ToUpper makes the MYSQL test case-insensitive; a null DataTag throws
            // NullReferenceException.
            if (SysCmnVar.DataTag.ToUpper() == "MYSQL")
                dal = (inProductBrand)facProductBrand.CreateObject("MySql.basicinfo.dacmyProductBrand");
            else
                dal = (inProductBrand)facProductBrand.CreateObject("MsSql.basicinfo.dacmsProductBrand");
        }
        #region  BasicMethod



        public int Add(modProductBrand model)
        {
            return dal.Add(model);
        }
        public int Update(modProductBrand model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// Delete takes the whole model rather than an id; which fields it uses is up to the data
        /// layer.
        /// </summary>
        public int Delete(modProductBrand model)
        {
            return dal.Delete(model);
        }


        /// <summary>
        /// Returns the model the data layer builds for brandID.
        /// </summary>
        public modProductBrand GetModel(string brandID)
        {
            return dal.GetModel(brandID);
        }

        /// <summary>
        /// Paging values travel in v_modelPage; this class applies none itself.
        /// </summary>
        public DataTable GetList(modProductBrand model, modDataByPage v_modelPage)
        {
            return dal.GetList(model, v_modelPage);
        }


        public string GetFiled(string spUserID)
        {
            bllSysuserFiledLimits bllDacObj = new bllSysuserFiledLimits();
            // Key for the brand grid headers, read for the user in spUserID.
            return bllDacObj.GetSysUserFiledListJson("sp_productbrand_field", spUserID);
        }

        #endregion  BasicMethod
    }
}
