/*
 * Keeps the unit table tbl_numunit. When a unit is renamed, UpdateUnitList carries the new name
 * into the products and product units that use it. Exist tests name clashes, and a tag switches it
 * between adding and editing.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    public class dacmynumunit : inumunit
    {
        public bool Exists(string numunit_id)
        {
            return MySQLHelper.Exists("select count(*) from tbl_numunit where numunit_id=@id", Dac.P("@id", numunit_id));
        }

        public int Add(modnumunit model)
        {
            return MySQLHelper.Insert("tbl_numunit", model);
        }

        public int Update(modnumunit model)
        {
            return MySQLHelper.Update("tbl_numunit", model, "numunit_id");
        }

        public int Delete(modnumunit model)
        {
            return Dac.Remove("tbl_numunit", "numunit_id", model.numunit_id, model.Inputer);
        }

        public modnumunit GetModel(string numunit_id)
        {
            return MySQLHelper.GetModel<modnumunit>("select * from tbl_numunit where numunit_id=@id", Dac.P("@id", numunit_id));
        }

        public DataTable GetList(modnumunit model, modDataByPage v_modelPage)
        {
            return Dac.Page("select * from tbl_numunit where IsDeleted='0'", "numunit_id", model, v_modelPage, "numunit_id", "numunit_name");
        }

        /// <summary>Renames the unit in the products and their units.</summary>
        public int UpdateUnitList(string Old_UnitName, string New_UnitName, string Inputer)
        {
            // The on clause joins only unit rows that carry the old name. A product whose main
            // unit is the old one but that has no such unit row still gets products_Unit and
            // Inputer changed, while the unit side has no row to set. if() leaves any other main
            // unit as it was.
            return MySQLHelper.Execute("update tbl_products p left join tbl_product_Unit u on u.products_id=p.products_id and u.products_Unit=@old "
                + "set u.products_Unit=@new, p.products_Unit=if(p.products_Unit=@old, @new, p.products_Unit), p.Inputer=@i "
                + "where p.products_Unit=@old or u.products_Unit=@old", Dac.P("@old", Old_UnitName), Dac.P("@new", New_UnitName), Dac.P("@i", Inputer));
        }

        /// <summary>Is the name taken: by any unit when tag is "add", else by a unit other than numunit_id.</summary>
        public bool Exist(string numunit_name, string numunit_id, string tag)
        {
            // With tag 'add' the id test is skipped, so any live unit with the name counts. Any
            // other tag leaves out the unit being edited. When the tag is not 'add' and the id is
            // null, numunit_id<>@id is unknown, so no row matches.
            return MySQLHelper.Exists("select count(*) from tbl_numunit where numunit_name=@n and IsDeleted='0' and (@t='add' or numunit_id<>@id)",
                Dac.P("@n", numunit_name), Dac.P("@id", numunit_id), Dac.P("@t", tag));
        }
    }
}
