/*
 * Business-layer entry for member point-offset adjustment records. The constructor picks a
 * data-access object once, and Add hands a model straight to it. The field-permission query goes
 * through the shared user field-limits class instead.
 */
using SYS.Interface.StoreManagement;
using SYS.Model.StoreManagement;

namespace SYS.Bll.StoreManagement
{
   public class bllMemberIntegralAdjustment
    {
        private readonly inMemberIntegralAdjustment dacObj;
        #region 构造函数
        public bllMemberIntegralAdjustment()
        {
            string nDataTag = SYS.Cmn.SysCmnVar.DataTag;
            // DataTag is upper-cased before the comparison, so any casing of mysql selects the
            // MySql type. Every other value, including an empty one, falls to the MsSql type, and
            // a null DataTag throws here.
            if (nDataTag.ToUpper() == "MYSQL")
                dacObj = (inMemberIntegralAdjustment) Factory.StoreManagement.facMemberIntegralAdjustment.CreateObject
                                              ("MySql.StoreManagement.dacmyMemberIntegralAdjustment");
            else
                dacObj =
                    (inMemberIntegralAdjustment)
                    Factory.StoreManagement.facMemberIntegralAdjustment.CreateObject
                    ("MsSql.StoreManagement.dacmsMemberIntegralAdjustment");
        }
        #endregion

        

        #region 方法
        /// <summary>
        /// 会员抵扣积分调整单 增加
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(modMemberIntegralAdjustment model)
        { return dacObj.Add(model);}


        /// <summary>
        /// 得到Json格式的界面字段权限信息
        /// </summary>
        /// <param name="spUserID"></param>
        /// <returns></returns>
        public string GetMemberPointsOffsetAgainstShowField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits dalFieldLimits = new SysBase.bllSysuserFiledLimits();
            return dalFieldLimits.GetSysUserFiledListJson("sp_MemberPointsOffsetAgainstShowField", spUserID);
        }
        #endregion

    }
}
