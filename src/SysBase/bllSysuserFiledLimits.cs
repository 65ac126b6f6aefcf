/*
 * Reads and saves which fields each user sees, keyed by a fixed function-field name, through one
 * iSysuserFiledLimits implementation chosen from SysCmnVar.DataTag. The other business classes
 * create a new instance of this class per call, so each of those calls repeats the constructor's
 * factory lookup.
 */
using System;
using System.Data.SqlClient;
using SYS.Interface;
using SYS.Cmn;
using SYS.Interface.SysBase;

namespace SYS.Bll.SysBase
{
    public class bllSysuserFiledLimits
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        private readonly SYS.Interface.SysBase.iSysuserFiledLimits filedLimits;
        public bllSysuserFiledLimits()
        {
            string DataTag = SYS.Cmn.SysCmnVar.DataTag;
            // MYSQL in any letter case picks dacmySysuserFiledLimits, and all other tags pick
            // dacmsSysuserFiledLimits. ToUpper throws NullReferenceException on a null DataTag.
            if (DataTag.ToUpper() == "MYSQL")
                filedLimits = (iSysuserFiledLimits)SYS.Factory.SysBase.facSysuserFiledLimits.CreateObject("MySql.SysBase.dacmySysuserFiledLimits");
            else
                filedLimits = (iSysuserFiledLimits)SYS.Factory.SysBase.facSysuserFiledLimits.CreateObject("MsSql.SysBase.dacmsSysuserFiledLimits");
        }

        /// <summary>
        /// 获取SYSUSERFILEDLIMITS 
        /// </summary>
        /// <returns></returns>
        public string GetSysUserFiledListJson(string spFunFieldName, string spUserID)
        {
            return filedLimits.GetSysUserFiledListJson(spFunFieldName, spUserID);
        }


        /// <summary>
        /// This overload takes no user id and forwards the key alone.
        /// </summary>
        public string GetSysUserFiledListJson(string spFunFieldName)
        {
            return filedLimits.GetSysUserFiledListJson(spFunFieldName);
        }
        /// <summary>
        /// 获取SP_Sysuser（字段）
        /// </summary>
        /// <returns></returns>
        public SYS.Model.SysBase.modSysuserFiledLimits GetSetShowFiledToSysUserFiledListJson(string spFunFieldName, string spUserID)
        {
            // The settings come back as a modSysuserFiledLimits model rather than as JSON.
            return filedLimits.GetSetShowFiledToSysUserFiledListJson(spFunFieldName, spUserID);
        }


        /// <summary>
        /// 保存字段设置
        /// </summary>
        /// <returns></returns>
        public string SaveSetShowFieldToSysUserField(SYS.Model.SysBase.modSysuserFiledLimits spSysuserFiled)
        {
            // The model is forwarded whole, and the result string is the data layer's.
            return filedLimits.SaveSetShowFieldToSysUserField(spSysuserFiled);
        }

    }
}
