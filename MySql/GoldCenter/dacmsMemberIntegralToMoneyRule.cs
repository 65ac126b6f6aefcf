/*
 * Reads and changes the rows of tbl_MemberIntegralToMoneyRule by id.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.GoldCenter;
using SYS.Model.GoldCenter;

namespace MySql.GoldCenter
{
    public class dacmsMemberIntegralToMoneyRule : iMemberIntegralToMoneyRule
    {
        public int Update(modMemberIntegralToMoneyRule model)
        {
            return MySQLHelper.Update("tbl_MemberIntegralToMoneyRule", model, "MemberIntegralToMoneyRule_id");
        }

        public DataTable GetList(modMemberIntegralToMoneyRule model)
        {
            // A null model or a null id gives every rule, since "@id is null" is then true for all
            // rows.
            return MySQLHelper.Query("select * from tbl_MemberIntegralToMoneyRule where @id is null or MemberIntegralToMoneyRule_id=@id",
                MySQLHelper.P("@id", model?.MemberIntegralToMoneyRule_id));
        }
    }
}
