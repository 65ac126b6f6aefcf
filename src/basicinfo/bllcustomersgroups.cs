/*
 * Customer groups are checked, added, updated, deleted and listed through a data object chosen by
 * database tag. Single-record calls use the int group ID, list reads take either a raw condition
 * or a model with paging, and the field lookup uses bllSysuserFiledLimits. All results come back
 * unchanged.
 */
using System;
using System.Data;
using SYS.Model;
using SYS.Model.basicinfo;
using SYS.Interface.basicinfo;
using SYS.Factory.basicinfo;
using SYS.Cmn;
using SYS.Model.SysPubvar;

namespace SYS.Bll.basicinfo
{
    public class bllcustomersgroups
    {
        /// <summary>
        /// Set once in the constructor and used by every data method.
        /// </summary>
        private readonly incustomersgroups dal;
        public bllcustomersgroups()
        {
            string DataTag = SysCmnVar.DataTag;
            // MYSQL in any case selects MySql; every other tag selects MsSql. DataTag must not be
            // null.
            if (DataTag.ToUpper() == "MYSQL")
                dal = faccustomersgroups.CreateObject("MySql.basicinfo.dacmycustomersgroups");
            else
                dal = faccustomersgroups.CreateObject("MsSql.basicinfo.dacmscustomersgroups");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int customers_groups_id)
        {
            return dal.Exists(customers_groups_id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(modcustomersgroups model)
        {
            // Returns an int from the data object, unlike Exists which returns bool.
            return dal.Add(model);
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        public int Update(modcustomersgroups model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int customers_groups_id)
        {

            return dal.Delete(customers_groups_id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public modcustomersgroups GetModel(int customers_groups_id)
        {

            return dal.GetModel(customers_groups_id);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            // strWhere is forwarded as a raw condition string.
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        public DataTable GetDataTable(modcustomersgroups model, modDataByPage v_modelPage)
        {
            // Paged variant: the model carries the filter and v_modelPage the paging.
            return dal.GetDataTable(model, v_modelPage);
        }
        /// <summary>
        /// 读取列表显示的字段
        /// </summary>
        public string GetField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();

            // Fresh bllSysuserFiledLimits per call, keyed by the groups list field name.
            return bll.GetSysUserFiledListJson("sp_customers_groups_field", spUserID);

        }
    }
}
