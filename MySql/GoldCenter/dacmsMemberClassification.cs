/*
 * Adds, changes, removes and pages member categories in tbl_MemberClassification, keyed by
 * MemberClassification_id.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.GoldCenter;
using SYS.Model.GoldCenter;
using SYS.Model.SysPubvar;

namespace MySql.GoldCenter
{
    public class dacmsMemberClassification : inMemberClassification
    {
        /// <summary>-1 when the category code exists.</summary>
        public int Add(modMemberClassification model)
        {
            // Add returns -1 without inserting when a row already has this id; the check and the
            // insert are separate calls.
            if (MySQLHelper.Exists("select count(*) from tbl_MemberClassification where MemberClassification_id=@id",
                MySQLHelper.P("@id", model.MemberClassification_id))) return -1;
            return MySQLHelper.Insert("tbl_MemberClassification", model);
        }

        public int Update(modMemberClassification model)
        {
            return MySQLHelper.Update("tbl_MemberClassification", model, "MemberClassification_id");
        }

        public int Delete(modMemberClassification model)
        {
            // Returns the rows deleted, so 0 for an unknown id.
            return MySQLHelper.Execute("delete from tbl_MemberClassification where MemberClassification_id=@id",
                MySQLHelper.P("@id", model.MemberClassification_id));
        }

        public DataTable GetList(modMemberClassification model, modDataByPage v_modelPage)
        {
            // A null id or name becomes "", so the id test passes every row and the name pattern
            // "%%" matches any non-null name. Rows whose name is NULL never match, because LIKE on
            // NULL is not true.
            return MySQLHelper.QueryPage("select * from tbl_MemberClassification where (@id='' or MemberClassification_id=@id) "
                + "and MemberClassification_name like concat('%',@name,'%')", "MemberClassification_id", v_modelPage,
                MySQLHelper.P("@id", model.MemberClassification_id ?? ""), MySQLHelper.P("@name", model.MemberClassification_name ?? ""));
        }
    }
}
