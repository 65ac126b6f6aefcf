/*
 * Business layer for storage spaces. It picks the data class by SysCmnVar.DataTag and forwards
 * add, update, delete, single-record, paged-list and code-duplicate checks to it. It also returns
 * the spaces screen's field JSON for a user through bllSysuserFiledLimits.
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
    public class bllstorage_Spaces
    {
        /// <summary>
        /// Assigned in the constructor and read by every data method.
        /// </summary>
        private readonly instorage_Spaces dal;
        public bllstorage_Spaces()
        {
            string DataTag = SysCmnVar.DataTag;
            // Case-insensitive MYSQL test; other tags select the SQL Server class. Each branch is
            // a single unbraced assignment.
            if (DataTag.ToUpper() == "MYSQL")
                dal = (instorage_Spaces)SYS.Factory.basicinfo.facstorage_Spaces.CreateObject("MySql.basicinfo.dacmystorage_Spaces");
            else
                dal = (instorage_Spaces)SYS.Factory.basicinfo.facstorage_Spaces.CreateObject("MsSql.basicinfo.dacmsstorage_Spaces");
        }
        /// <summary>
        /// 新增记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(SYS.Model.basicinfo.modstorage_Spaces model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(SYS.Model.basicinfo.modstorage_Spaces model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// Delete takes the full model rather than only storageSpaces_ID.
        /// </summary>
        public int Delete(SYS.Model.basicinfo.modstorage_Spaces model)
        {
            return dal.Delete(model);
        }

        public SYS.Model.basicinfo.modstorage_Spaces GetModel(string storageSpaces_ID)
        {
            return dal.GetModel(storageSpaces_ID);
        }
        /// <summary>
        /// Paging settings come separately in modDataByPage, next to the filter model.
        /// </summary>
        public DataTable GetList(SYS.Model.basicinfo.modstorage_Spaces model, modDataByPage v_modelPage)
        {
            return dal.GetList(model, v_modelPage);
        }

        /// <summary>
        /// 获取空间显示字段
        /// </summary>
        /// <param name="spUserID"></param>
        /// <returns></returns>
        public string GetStorageSpacesQueryField(string spUserID)
        {
            bllSysuserFiledLimits bll = new bllSysuserFiledLimits();
            // A new bllSysuserFiledLimits is created per call and read with the key
            // sp_StorageSpacesField.
            return bll.GetSysUserFiledListJson("sp_StorageSpacesField", spUserID);
        }

        /// <summary>
        /// 判断是否存在仓储区域的代码
        /// </summary>
        /// <param name="storageSpacesCode"></param>
        /// <param name="storageSpaces_ID"></param>
        /// <returns></returns>
        public bool ExistCode(string storageSpacesCode, string storageSpaces_ID)
        {
            // The code and the space's id go to the data class together, unchanged.
            return dal.ExistCode(storageSpacesCode, storageSpaces_ID);
        }
    }
}
