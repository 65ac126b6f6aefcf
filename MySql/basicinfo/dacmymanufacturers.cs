/*
 * Stores supplier rows of tbl_manufacturers through MySQLHelper, and uses the shared Dac helpers
 * for paging and removal. Update writes the two tags onto the caller's model before saving it, so
 * the object keeps them afterwards. GetNumber reads the highest numeric suffix among the codes
 * that share a prefix.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    public class dacmymanufacturers : inmanufacturers
    {
        public bool Exists(int manufacturers_id)
        {
            // Rows of every IsDeleted state count here, unlike in ExistsCode.
            return MySQLHelper.Exists("select count(*) from tbl_manufacturers where manufacturers_id=@id", Dac.P("@id", manufacturers_id.ToString()));
        }

        /// <summary>Is the code used by a supplier other than manufacturers_id.</summary>
        public bool ExistsCode(string manufacturers_code, string manufacturers_id)
        {
            // ifnull turns a null id into '', so for a new supplier every live row with the code
            // is a clash. When editing, the supplier's own row is left out.
            return MySQLHelper.Exists("select count(*) from tbl_manufacturers where manufacturers_code=@c and manufacturers_id<>ifnull(@id,'') and IsDeleted='0'",
                Dac.P("@c", manufacturers_code), Dac.P("@id", manufacturers_id));
        }

        public int Add(modmanufacturers model)
        {
            return MySQLHelper.Insert("tbl_manufacturers", model);
        }

        /// <summary>Saves the supplier with its lock and stop tags.</summary>
        public int Update(modmanufacturers model, string lockTag, string StopTag)
        {
            model.manufacturers_lock = lockTag;
            model.manufacturers_stop = StopTag;
            return MySQLHelper.Update("tbl_manufacturers", model, "manufacturers_id");
        }

        public int Delete(modmanufacturers model)
        {
            return Dac.Remove("tbl_manufacturers", "manufacturers_id", model.manufacturers_id, model.Inputer);
        }

        public modmanufacturers GetModel(string manufacturers_id)
        {
            return MySQLHelper.GetModel<modmanufacturers>("select * from tbl_manufacturers where manufacturers_id=@id", Dac.P("@id", manufacturers_id));
        }

        public DataTable GetList(modmanufacturers model, modDataByPage v_modelpage)
        {
            return Dac.Page("select * from tbl_manufacturers where IsDeleted='0'", "manufacturers_code", model, v_modelpage,
                "manufacturers_code", "manufacturers_name", "manufacturers_city", "manufacturers_lock", "manufacturers_stop");
        }

        /// <summary>The highest number among the codes that start with ID (all codes when ID is empty).</summary>
        public int GetNumber(string ID)
        {
            // The prefix is cut off each matching code and the rest is cast to an unsigned number.
            // With prefix GY and codes GY007 and GY012, the result is 12. With no match, ifnull
            // gives 0. A null ID is bound as '', so every code matches and is read whole. Deleted
            // rows take part.
            return System.Convert.ToInt32(MySQLHelper.Scalar("select ifnull(max(cast(substring(manufacturers_code, length(@p)+1) as unsigned)), 0) "
                + "from tbl_manufacturers where manufacturers_code like concat(@p,'%')", Dac.P("@p", ID ?? "")));
        }
    }
}
