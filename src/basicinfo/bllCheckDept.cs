/*
 * Business layer for check departments. It picks the data class by SysCmnVar.DataTag and forwards
 * add, update, delete, single-record and paged-list calls, returning the data class's results
 * unchanged.
 */
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Cmn;
using System.Data;
using SYS.Model.SysPubvar;

namespace SYS.Bll.basicinfo
{
    /// <summary>
    ///  业务操作方法
    /// </summary>
    public class bllCheckDept
    {
        private readonly iCheckDept dal;
        public bllCheckDept()
        {
            string DataTag = SysCmnVar.DataTag;
            // Case-insensitive MYSQL test; any other tag uses the SQL Server class. Each branch is
            // a single unbraced assignment.
            if (DataTag.ToUpper() == "MYSQL")
                dal = (iCheckDept)SYS.Factory.basicinfo.facCheckDept.CreateObject("MySql.basicinfo.dacmyCheckDept");
            else
                dal = (iCheckDept)SYS.Factory.basicinfo.facCheckDept.CreateObject("MsSql.basicinfo.dacmsCheckDept");
        }
        /// <summary>
        /// 新增记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(SYS.Model.basicinfo.modCheckDept model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(SYS.Model.basicinfo.modCheckDept model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// Delete takes the whole model rather than an id, so callers pass whatever fields the data
        /// class reads to find the record.
        /// </summary>
        public int Delete(SYS.Model.basicinfo.modCheckDept model)
        {
            return dal.Delete(model);
        }

        /// <summary>
        /// Looks up one record by its string id and returns the data class's model.
        /// </summary>
        public SYS.Model.basicinfo.modCheckDept GetModel(string CheckDept_id)
        {
            return dal.GetModel(CheckDept_id);
        }
        /// <summary>
        /// Paging settings travel separately in modDataByPage, beside the filter model.
        /// </summary>
        public DataTable GetList(SYS.Model.basicinfo.modCheckDept model, modDataByPage v_modelPage)
        {
            return dal.GetList(model, v_modelPage);
        }
    }
}
