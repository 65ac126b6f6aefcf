/*
 * Handles member classification records: add, update, delete and paged listing go to a data-access
 * object, while the column-header string comes from per-user field settings. Unlike the store
 * classes, the constructor tests DataTag for MSSQL, so any other value selects the MySql
 * implementation.
 */
using System;
using System.Data;
using SYS.Model;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;
using SYS.Model.GoldCenter;
using SYS.Interface.basicinfo;
using SYS.Interface.GoldCenter;
using SYS.Factory.GoldCenter;
using SYS.Cmn;
using SYS.Bll.SysBase;

namespace SYS.Bll.GoldCenter
{
    public class bllMemberClassification
    {
        /// <summary>
        /// Set once in the constructor; readonly keeps every call on the same implementation.
        /// </summary>
        private readonly inMemberClassification dac;

        public bllMemberClassification()
        {
            // The comparison is case-insensitive through ToUpper; a null DataTag throws
            // NullReferenceException.
            if (SysCmnVar.DataTag.ToUpper() == "MSSQL")
                dac = (inMemberClassification)facMemberClassification.CreateObject("MsSql.GoldCenter.dacmsMemberClassification");
            else
                dac = (inMemberClassification)facMemberClassification.CreateObject("MySql.GoldCenter.dacmsMemberClassification");
        }
        public int Add(modMemberClassification model)
        {
            return dac.Add(model);
        }
        public int Update(modMemberClassification model)
        {
            return dac.Update(model);
        }

        public int Delete(modMemberClassification model)
        {
            return dac.Delete(model);
        }

        /// <summary>
        /// v_modelPage carries the paging values for the data layer; this method adds no paging of
        /// its own.
        /// </summary>
        public DataTable GetList(modMemberClassification model, modDataByPage v_modelPage)
        {
            return dac.GetList(model, v_modelPage);
        }

        /// <summary>
        /// 会员类别表头
        /// </summary>
        public string GetMembership_CategoriesFiled(string spUserID)
        {
            // A new field-limits object is made per call, so nothing is cached between header
            // requests.
            bllSysuserFiledLimits bllDacObj = new bllSysuserFiledLimits();
            // The key selects which grid's field list is read, and spUserID selects that user's
            // settings.
            return bllDacObj.GetSysUserFiledListJson("sp_Membership_CategoriesShowField", spUserID);
        }
    }
}
