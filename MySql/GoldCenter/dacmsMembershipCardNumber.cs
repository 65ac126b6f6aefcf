/*
 * Lists card numbers from tbl_MembershipCardNumber by optional filters.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.GoldCenter;
using SYS.Model.GoldCenter;

namespace MySql.GoldCenter
{
    public class dacmsMembershipCardNumber : inMembershipCardNumber
    {
        /// <summary>Card numbers; the model's card number (part), generation, member and state filter when set.</summary>
        public DataTable GetList(modMembershipCardNumber model)
        {
            // Null text filters become "", which disables them. The card number is a part match,
            // so "" matches all numbers, while a null generation id disables that test.
            return MySQLHelper.Query("select * from tbl_MembershipCardNumber where MemberCardNumber like concat('%',@no,'%') "
                + "and (@gen is null or GenerationMemberNumber_id=@gen) and (@mem='' or MembershipInfo_id=@mem) "
                + "and (@state='' or CardState=@state) order by MemberCardNumber",
                MySQLHelper.P("@no", model.MemberCardNumber ?? ""), MySQLHelper.P("@gen", model.GenerationMemberNumber_id),
                MySQLHelper.P("@mem", model.MembershipInfo_id ?? ""), MySQLHelper.P("@state", model.CardState ?? ""));
        }
    }
}
