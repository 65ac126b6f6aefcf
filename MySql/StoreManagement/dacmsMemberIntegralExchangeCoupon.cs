using System.Collections.Generic;
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.StoreManagement;
using SYS.Model.StoreManagement;

namespace MySql.StoreManagement
{
    /// <summary>Coupons exchanged for member points (the class name as src/ asks for it on MySQL).</summary>
    public class dacmsMemberIntegralExchangeCoupon : inMemberIntegralExchangeCoupon
    {
        public DataTable GetList(modStoresCouponCodeList model) =>
            StoreOrder.Find("select e.*, m.MemberName, m.MemberCardNumber, b.CouponName, b.CouponMoney, c.StoresCouponBathCreate_id, c.IsUsed, c.UsedOrder_id "
                + "from tbl_MemberIntegralExchangeCoupon e join tbl_StoresCouponCodeList c on c.CouponCode=e.CouponCode join tbl_StoresCouponBathCreate b on "
                + "b.StoresCouponBathCreate_id=c.StoresCouponBathCreate_id left join tbl_MembershipInfo m on m.MembershipInfo_id=e.MembershipInfo_id where 1=1",
                "e.InputTime desc", model, "c.", "StoresCouponBathCreate_id", "CouponCode", "MembershipInfo_id", "IsUsed");

        /// <summary>
        /// Gives each member the code and takes the points off; all or nothing:
        /// the number saved, 0 for an unknown member or coupon code.
        /// </summary>
        public int Add(List<modMemberIntegralExchangeCoupon> modelList)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                foreach (modMemberIntegralExchangeCoupon e in modelList)
                {
                    if (s.Execute("update tbl_MembershipInfo set MemberIntegral=MemberIntegral-@x where MembershipInfo_id=@m",
                        MySQLHelper.P("@x", e.ExchangeIntegral ?? 0), MySQLHelper.P("@m", e.MembershipInfo_id)) == 0) return 0;
                    if (s.Execute("update tbl_StoresCouponCodeList set IsRelease='1', MembershipInfo_id=@m, ReleaseTime=now() where CouponCode=@c",
                        MySQLHelper.P("@m", e.MembershipInfo_id), MySQLHelper.P("@c", e.CouponCode)) == 0) return 0;
                    s.Insert("tbl_MemberIntegralExchangeCoupon", e);
                }
                s.Commit();
                return modelList.Count;
            }
        }
    }
}
