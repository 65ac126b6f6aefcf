/*
 * Points-for-coupon exchange records are read and written through a data object chosen once by
 * database tag; the list query and the multi-row insert pass straight through, while the
 * displayed-field lookup goes to bllSysuserFiledLimits with a fixed key.
 */
using System;
using System.Data;
using SYS.Model;
using SYS.Model.StoreManagement;
using System.Collections.Generic;
using SYS.Cmn;
using SYS.Factory.StoreManagement;
using SYS.Interface.StoreManagement;

namespace SYS.Bll.StoreManagement
{
    /// <summary>
    /// 积分兑换优惠券列表
    /// </summary>
    public class bllMemberIntegralExchangeCoupon
    {
        /// <summary>
        /// Assigned once in the constructor and shared by GetList and Add.
        /// </summary>
        private readonly inMemberIntegralExchangeCoupon dacObj;
        /// <summary>
        /// 积分兑换优惠券 数据访问层处理构造函数
        /// </summary>
        public bllMemberIntegralExchangeCoupon()
        {
            string DataTag = SysCmnVar.DataTag;
            // Here the test is for MYSQL, so MYSQL in any case picks the MySql class and every
            // other tag, not just MSSQL, uses MsSql. A null DataTag throws on ToUpper.
            if (DataTag.ToUpper() == "MYSQL")
                dacObj = facMemberIntegralExchangeCoupon.CreateObject("MySql.StoreManagement.dacmsMemberIntegralExchangeCoupon");
            else
                dacObj = facMemberIntegralExchangeCoupon.CreateObject("MsSql.StoreManagement.dacmsMemberIntegralExchangeCoupon");
        }
        /// <summary>
        /// 获取门店积分领取优惠券明细列表
        /// </summary>
        public DataTable GetList(modStoresCouponCodeList model)
        {
            return dacObj.GetList(model);
        }
        /// <summary>
        /// 显示的字段
        /// </summary>
        public string GetMemberIntegralExchangeCouponShowField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();
            // Builds a fresh bllSysuserFiledLimits for this one call and returns its string
            // unchanged.
            string resultValue = bll.GetSysUserFiledListJson("sp_MemberIntegralExchangeCouponShowField", spUserID);
            bll = null;
            return resultValue;
        }
        /// <summary>
        /// 增加多条数据
        /// </summary>
        public int Add(List<modMemberIntegralExchangeCoupon> modelList)
        {
            // The whole list goes to the data object in a single call; the int it returns is
            // passed back without interpretation.
            return dacObj.Add(modelList);
        }

    }
}
