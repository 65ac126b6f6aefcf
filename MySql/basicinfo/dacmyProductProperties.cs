/*
 * Keeps product properties in tbl_ProductProperties keyed by PropertiesID, with insert, update, a
 * soft delete through Dac.Remove, lookup by id, and a paged list of live rows.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    public class dacmyProductProperties : inProductProperties
    {
        public int Add(modProductProperties model)
        {
            return MySQLHelper.Insert("tbl_ProductProperties", model);
        }

        public int Update(modProductProperties model)
        {
            return MySQLHelper.Update("tbl_ProductProperties", model, "PropertiesID");
        }

        public int Delete(modProductProperties model)
        {
            // Sets IsDeleted, and keeps the old Inputer when the model has none.
            return Dac.Remove("tbl_ProductProperties", "PropertiesID", model.PropertiesID, model.Inputer);
        }

        public modProductProperties GetModel(string PropertiesID)
        {
            // No IsDeleted filter here, so a deleted property is still returned by its id.
            return MySQLHelper.GetModel<modProductProperties>("select * from tbl_ProductProperties where PropertiesID=@id", Dac.P("@id", PropertiesID));
        }

        public DataTable GetList(modProductProperties model, modDataByPage v_modelPage)
        {
            // PropertiesName contains "name", so it matches in part; PropertiesID matches exactly.
            return Dac.Page("select * from tbl_ProductProperties where IsDeleted='0'", "PropertiesID", model, v_modelPage, "PropertiesID", "PropertiesName");
        }
    }
}
