/*
 * Keeps the rows of tbl_CheckDept keyed by CheckDept_id, with plain insert and update, a delete
 * that sets the IsDeleted flag through Dac.Remove, lookup by id, and a paged list of live rows.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    public class dacmyCheckDept : iCheckDept
    {
        public int Add(modCheckDept model)
        {
            return MySQLHelper.Insert("tbl_CheckDept", model);
        }

        public int Update(modCheckDept model)
        {
            return MySQLHelper.Update("tbl_CheckDept", model, "CheckDept_id");
        }

        public int Delete(modCheckDept model)
        {
            // A soft delete: Inputer changes only when the model carries one.
            return Dac.Remove("tbl_CheckDept", "CheckDept_id", model.CheckDept_id, model.Inputer);
        }

        public modCheckDept GetModel(string CheckDept_id)
        {
            return MySQLHelper.GetModel<modCheckDept>("select * from tbl_CheckDept where CheckDept_id=@id", Dac.P("@id", CheckDept_id));
        }

        public DataTable GetList(modCheckDept model, modDataByPage v_modelPage)
        {
            // CheckDept_name matches in part, and CheckDept_id and TissueID match exactly; empty
            // members add no filter.
            return Dac.Page("select * from tbl_CheckDept where IsDeleted='0'", "CheckDept_id", model, v_modelPage, "CheckDept_id", "CheckDept_name", "TissueID");
        }
    }
}
