/*
 * Business layer for storage locations. It picks the data class by SysCmnVar.DataTag and forwards
 * existence, code-duplicate, add, update, delete and single-record calls to it. It also forwards a
 * paged list and a list filtered by storage_id and TissueID, plus the storage screen's field JSON
 * for a user.
 */
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Cmn;
using System.Data;
using SYS.Model.SysPubvar;
using SYS.Bll.SysBase;

namespace SYS.Bll.basicinfo
{
    /// <summary>
    ///  业务操作方法
    /// </summary>
    public class bllstorage
    {
        /// <summary>
        /// Set once in the constructor; all data calls go through it.
        /// </summary>
        private readonly instorage dal;
        public bllstorage()
        {
            string DataTag = SysCmnVar.DataTag;
            // Upper-cased compare; any tag other than MYSQL falls to the SQL Server class.
            if (DataTag.ToUpper() == "MYSQL")
                dal = (instorage)SYS.Factory.basicinfo.facstorage.CreateObject("MySql.basicinfo.dacmystorage");
            else
                dal = (instorage)SYS.Factory.basicinfo.facstorage.CreateObject("MsSql.basicinfo.dacmsstorage");
        }
        /// <summary>
        /// 是否存在该ID
        /// </summary>
        /// <param name="storage_id"></param>
        /// <returns></returns>
        public bool Exists(string storage_id)
        {
            return dal.Exists(storage_id);
        }

        /// <summary>
        /// 新增记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(SYS.Model.basicinfo.modstorage model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(SYS.Model.basicinfo.modstorage model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// Delete takes the full model, like Add and Update, rather than just storage_id.
        /// </summary>
        public int Delete(SYS.Model.basicinfo.modstorage model)
        {
            return dal.Delete(model);
        }

        public SYS.Model.basicinfo.modstorage GetModel(string storage_id)
        {
            return dal.GetModel(storage_id);
        }
        /// <summary>
        /// modDataByPage carries the paging settings beside the filter model.
        /// </summary>
        public DataTable GetList(SYS.Model.basicinfo.modstorage model, modDataByPage v_modelPage)
        {
            return dal.GetList(model, v_modelPage);
        }
        public string GetField(string spUserID)
        {
            bllSysuserFiledLimits bll = new bllSysuserFiledLimits();
            // Uses the field list key sp_storage_field, with a new bllSysuserFiledLimits per call.
            return bll.GetSysUserFiledListJson("sp_storage_field", spUserID);
        }

        /// <summary>
        /// 是否已经存在该编码
        /// </summary>
        /// <param name="storage_code"></param>
        /// <param name="storage_id"></param>
        /// <returns></returns>
        public bool ExistCode(string storage_code, string storage_id)
        {
            // Takes the code and the record's id together, and both go to the data class
            // unchanged.
            return dal.ExistCode(storage_code, storage_id);
        }

        public DataTable GetDataList(string storage_id, string TissueID)
        {
            // Both storage_id and TissueID are forwarded as filters.
            return dal.GetDataList(storage_id, TissueID);
        }
    } 
} 
