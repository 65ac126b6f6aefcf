/*
 * Reads page permissions as a parent list and child lists, and saves field-configuration rows,
 * through one IPermissions implementation chosen from SysCmnVar.DataTag. GetChildList narrows by a
 * PageFunID string, while GetList takes no filter. GetFiled reads the per-user field list through
 * a new bllSysuserFiledLimits.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SYS.Interface;
using SYS.Cmn;
using System.Data;
using SYS.Interface.SysBase;
using SYS.Bll.SysBase;
namespace SYS.Bll.SysBase
{
    public class BLLPermissions
    {  
          /// <summary>
         /// 构造函数
         /// </summary>
        private readonly SYS.Interface.SysBase.IPermissions dal;
        public BLLPermissions()
        {
            string DataTag=SYS.Cmn.SysCmnVar.DataTag;
            // MYSQL in any letter case picks DacPermissions, and every other tag picks
            // DacMsPermissions. A null DataTag throws NullReferenceException from ToUpper.
            if (DataTag.ToUpper()=="MYSQL")
            {
                dal = (IPermissions)SYS.Factory.SysBase.facPermissions.CreateObject("MySql.SysBase.DacPermissions");
            }
            else
            {

                dal = (IPermissions)SYS.Factory.SysBase.facPermissions.CreateObject("MsSql.SysBase.DacMsPermissions");
            }
        }

        /// <summary>
        /// 父级列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetList()
        {
            return dal.GetList();

        }
        
        /// <summary>
        /// 子级列表
        /// </summary>
        /// <param name="PageFunID"></param>
        /// <returns></returns>
        public DataTable GetChildList(string PageFunID)
        {
            return dal.GetChildList(PageFunID);

        }
      /// <summary>
      /// 字段列表
      /// </summary>
      /// <returns></returns>
        public string GetFiled(string spUserID)
        {
            bllSysuserFiledLimits bllFiledLimits = new bllSysuserFiledLimits();            
            // A new helper is built on each call and queried with the fixed permissions key and
            // spUserID.
            return bllFiledLimits.GetSysUserFiledListJson("sp_PermissionsUserShowField", spUserID);
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <returns></returns>
        public int Add(List<SYS.Model.SysBase.modFiledConfig> modelList)
        {
            // The whole list of modFiledConfig rows is sent in one call, and the integer result is
            // the data layer's.
            return dal.Add(modelList);
        }

        /// <summary>
        /// 获取字段列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetsysuserFiledLimitsList(SYS.Model.SysBase.modFiledConfig model)
        {
            // A single modFiledConfig serves as the filter for the field-limit rows.
            return dal.GetsysuserFiledLimitsList(model);
        }


    }
}
