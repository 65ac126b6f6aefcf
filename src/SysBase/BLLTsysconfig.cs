/*
 * Business layer for system configuration records. The constructor picks a MySQL or SQL Server
 * data-access object by SysCmnVar.DataTag and obtains it through FacOnlineUser. Every method
 * forwards its arguments to that object and returns the result unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Model.SysBase;
using SYS.Interface.SysBase;
using SYS.Factory.SysBase;

namespace SYS.Bll.SysBase
{
    /// <summary>
    /// 系统管理——系统参数配置BLL
    /// </summary>
    public class BLLTsysconfig
    {
        /// <summary>
        /// Readonly and assigned only in the constructor. All calls in this class depend on it.
        /// </summary>
        private readonly ITsysconfig dal;
        public BLLTsysconfig()
        {
            string strdataTag = SysCmnVar.DataTag;
            // The tag must be non-null, because ToUpper is called on it. Matching ignores case,
            // and any other value selects the SQL Server class.
            if (strdataTag.ToUpper() == "MYSQL")
                dal = (ITsysconfig)FacOnlineUser.CreateObject("MySql.SysBase.DacTsysconfig");
            else
                dal = (ITsysconfig)FacOnlineUser.CreateObject("MsSql.SysBase.DacTsysconfig");
        }

        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int SconId)
        {
            return dal.Exists(SconId);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool ExistsBySconNO(int sconNO)
        {
            // Takes the config number as an int. GetConfigParameters takes the same kind of number
            // as a string, so callers may need to convert between the two.
            return dal.ExistsBySconNO(sconNO);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ModeTsysconfig model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 批量增加数据
        /// </summary>
        public int Add(IList<ModeTsysconfig> listModel)
        {
            return dal.Add(listModel);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ModeTsysconfig model)
        {
            // The model is forwarded whole. The data layer decides which key identifies the row.
            return dal.Update(model);
        }
        /// <summary>
        /// 批量更新数据
        /// </summary>
        public int Update(IList<ModeTsysconfig> listModel)
        {

            return dal.Update(listModel);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int sconId)
        {
            
            // Returns a bool, unlike Add and Update, which return int counts from the data layer.
            return dal.Delete( sconId);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string sconIdlist )
        {
            // The id list arrives as one string and is not split or checked here. Its format is
            // whatever the data layer expects.
            return dal.DeleteList(sconIdlist);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            // strWhere is forwarded without escaping.
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 获取系统参数
        /// </summary>
        /// <param name="sconNO">系统参数对应编号</param>
        /// <returns>datatable</returns>
        public DataTable GetConfigParameters(string sconNO)
        {
            return dal.GetConfigParameters(sconNO);
        }

        /// <summary>
        /// 根据数据类别编号获取系统数据
        /// </summary>
        /// <param name="dataTypeNo">数据类别编号</param>
        /// <returns></returns>
        public DataTable GetSysconfigData(string dataTypeNo)
        {
            return dal.GetSysconfigData(dataTypeNo);
        }

        /// <summary>
        /// 根据数据类别编号获取系统数据
        /// </summary>
        /// <param name="dataTypeNo">数据类别编号</param>
        /// <returns></returns>
        public string GetSysconfigDataSelect(string dataTypeNo)
        {
            // Same lookup key as GetSysconfigData, but the data layer returns a string instead of
            // a DataTable.
            return dal.GetSysconfigDataSelect(dataTypeNo);
        }

       
        #endregion  成员方法
    }
}
