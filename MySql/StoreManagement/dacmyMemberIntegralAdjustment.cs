using SYS.Cmn.MySqlControl;
using SYS.Interface.StoreManagement;
using SYS.Model.StoreManagement;

namespace MySql.StoreManagement
{
    /// <summary>Member points adjustment slips.</summary>
    public class dacmyMemberIntegralAdjustment : inMemberIntegralAdjustment
    {
        /// <summary>Saves the slip and changes the member's points by it; 1, or 0 for an unknown member.</summary>
        public int Add(modMemberIntegralAdjustment model)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                if (s.Execute("update tbl_MembershipInfo set MemberIntegral=MemberIntegral+@x where MembershipInfo_id=@m",
                    MySQLHelper.P("@x", model.AdjustIntegral ?? 0), MySQLHelper.P("@m", model.MembershipInfo_id)) == 0) return 0;
                s.Insert("tbl_MemberIntegralAdjustment", model);
                s.Commit();
                return 1;
            }
        }
    }
}
