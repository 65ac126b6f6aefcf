/*
 * Product-to-storage-space assignments are queried, added, saved and deleted through a data object
 * chosen by database tag. Paged queries take a product query model and a page model. Saves and
 * deletes also carry an Inputer string passed with every write. Two field-list lookups use
 * different keys for the main list and the add list.
 */
using System;
using System.Data;
using SYS.Model;
using SYS.Model.basicinfo;
using SYS.Interface.basicinfo;
using SYS.Factory.basicinfo;
using SYS.Cmn;
using System.Collections.Generic;
using SYS.Model.SysPubvar;
using SYS.Model.ProductsComm;
using SYS.Model.Inventory;

namespace SYS.Bll.basicinfo
{
    public class bllStorageSpacesProduct
    {
        /// <summary>
        /// Set once in the constructor and shared by every data method.
        /// </summary>
        private readonly inStorageSpacesProduct dal;
        public bllStorageSpacesProduct()
        {
            string DataTag = SysCmnVar.DataTag;
            // MYSQL in any case selects MySql; other tags select MsSql. DataTag must not be null.
            if (DataTag.ToUpper() == "MYSQL")
                dal = facStorageSpacesProduct.CreateObject("MySql.basicinfo.dacmyStorageSpacesProduct");
            else
                dal = facStorageSpacesProduct.CreateObject("MsSql.basicinfo.dacmsStorageSpacesProduct");
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        public DataTable GetList(modProductskQuery model, modDataByPage v_modelPage)
        {
            // Paging is driven by v_modelPage and forwarded along with the filter model.
            return dal.GetList(model, v_modelPage);
        }
        /// <summary>
        /// 读取列表显示的字段
        /// </summary>
        public string GetShowField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();
            // Key for the main list; GetAddListShowField uses a different key for the add screen.
            return bll.GetSysUserFiledListJson("sp_StorageSpacesProduct_field", spUserID);
        }
        /// <summary>
        /// 读取新增序时簿列表显示的字段
        /// </summary>
        public string GetAddListShowField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();
            return bll.GetSysUserFiledListJson("sp_StorageSpacesProductAdd_field", spUserID);
        }
        /// <summary>
        /// 保存修改数据
        /// </summary>
        public int SaveList(List<modstocksdetail> modelList, string Inputer)
        {
            // Every write forwards Inputer beside the data, so callers must supply it on save, add
            // and delete alike.
            return dal.SaveList(modelList, Inputer);
        }

        /// <summary>
        /// 删除选中数据
        /// </summary>
        public int DeleteList(string DelStrID, string Inputer)
        {
            // DelStrID is a single string of IDs passed through unchanged; its separator is set by
            // the data object.
            return dal.DeleteList(DelStrID, Inputer);
        }
        /// <summary>
        /// 保存新增数据
        /// </summary>
        public int AddList(List<modstocksdetail> modelList, string Inputer)
        {
            // Same argument shape as SaveList but a separate data-object call for new rows.
            return dal.AddList(modelList, Inputer);
        }
        /// <summary>
        /// 获取序时簿查询返回数据集list
        /// </summary>
        /// <param name="model">商品查询条件</param>
        /// <param name="v_modelPage">分页参数</param>
        public DataTable GetAddList(modProductskQuery model, modDataByPage v_modelPage)
        {
            // Paged query for the add screen, separate from GetList.
            return dal.GetAddList(model, v_modelPage);
        }
    }
}
