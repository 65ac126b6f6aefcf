/*
 * Routes reads and writes of the member points-to-money rule to a data-access object chosen once
 * per instance, and fetches the per-user field-display JSON through bllSysuserFiledLimits. Update
 * and GetList pass their model straight through, so their return values and filtering come
 * entirely from the chosen implementation.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SYS.Interface.GoldCenter;
using SYS.Cmn;
using SYS.Model.GoldCenter;

namespace SYS.Bll.GoldCenter
{
    public class bllMemberIntegralToMoneyRule
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        private readonly SYS.Interface.GoldCenter.iMemberIntegralToMoneyRule dac;

        public bllMemberIntegralToMoneyRule()
        {
            string DataTag = SYS.Cmn.SysCmnVar.DataTag;
            // Unlike the other classes here, only MSSQL in any letter case picks the SQL Server
            // name, and every other tag falls to the MySql name. A null DataTag throws
            // NullReferenceException from ToUpper.
            if (DataTag.ToUpper() == "MSSQL")
                dac = (iMemberIntegralToMoneyRule)SYS.Factory.GoldCenter.facMemberIntegralToMoneyRule.CreateObject("MsSql.GoldCenter.dacmsMemberIntegralToMoneyRule");
            else
                dac = (iMemberIntegralToMoneyRule)SYS.Factory.GoldCenter.facMemberIntegralToMoneyRule.CreateObject("MySql.GoldCenter.dacmsMemberIntegralToMoneyRule");
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(modMemberIntegralToMoneyRule model)
        {
            return dac.Update(model);
        }

        /// <summary>
        /// 查询列表信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetList(modMemberIntegralToMoneyRule model)
        {
            return dac.GetList(model);
        }

        /// <summary>
        /// 获取gfc_MemberIntegralToMoneyRule（会员换购比例设置字段）
        /// </summary>
        /// <returns></returns>
        public string GetMemberIntegralToMoneyRuleShowField(string spUserID)
        {
            // A fresh helper is built on each call, so it resolves its own data layer from the
            // same DataTag before reading the fixed key for this user.
            SYS.Bll.SysBase.bllSysuserFiledLimits bllFiledLimits = new SYS.Bll.SysBase.bllSysuserFiledLimits();
            return bllFiledLimits.GetSysUserFiledListJson("sp_MemberIntegralToMoneyRuleShowField", spUserID);
        }
    }
}
