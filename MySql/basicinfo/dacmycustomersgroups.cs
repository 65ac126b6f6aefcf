/*
 * Keeps customer groups in tbl_customersgroups, keyed by the integer customers_groups_id. Exists
 * and the lists see only live rows, Delete sets IsDeleted through Dac.Remove, and Add returns the
 * new auto-increment id.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    public class dacmycustomersgroups : incustomersgroups
    {
        public bool Exists(int customers_groups_id)
        {
            // A deleted group counts as absent.
            return MySQLHelper.Exists("select count(*) from tbl_customersgroups where customers_groups_id=@id and IsDeleted='0'", Dac.P("@id", customers_groups_id));
        }

        /// <summary>Adds the group and gives its new id.</summary>
        public int Add(modcustomersgroups model)
        {
            // The insert and last_insert_id run on the same session. last_insert_id belongs to a
            // connection, so a different connection would not give this row's id.
            using (MySqlSession s = new MySqlSession(false)) return Dac.InsertId(s, "tbl_customersgroups", model);
        }

        public int Update(modcustomersgroups model)
        {
            return MySQLHelper.Update("tbl_customersgroups", model, "customers_groups_id");
        }

        public int Delete(int customers_groups_id)
        {
            // No inputer is passed, so the Inputer column keeps its old value.
            return Dac.Remove("tbl_customersgroups", "customers_groups_id", customers_groups_id);
        }

        public modcustomersgroups GetModel(int customers_groups_id)
        {
            // No IsDeleted filter here, so a deleted group is still returned by its id.
            return MySQLHelper.GetModel<modcustomersgroups>("select * from tbl_customersgroups where customers_groups_id=@id", Dac.P("@id", customers_groups_id));
        }

        public DataTable GetList(string strWhere)
        {
            // strWhere is added as given through Dac.Add's empty check, and an empty one lists
            // every live group.
            return MySQLHelper.Query("select * from tbl_customersgroups where IsDeleted='0'" + Dac.And(strWhere) + " order by customers_groups_id");
        }

        public DataTable GetDataTable(modcustomersgroups model, modDataByPage v_modelPage)
        {
            // Only customers_groups_name filters, and it matches in part; an empty name lists
            // every live group.
            return Dac.Page("select * from tbl_customersgroups where IsDeleted='0'", "customers_groups_id", model, v_modelPage, "customers_groups_name");
        }
    }
}
