/*
 * Keeps product brands in tbl_ProductBrand keyed by ProductBrand_id, with insert, update, a soft
 * delete through Dac.Remove, lookup by id, and a paged list of live rows.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    public class dacmyProductBrand : inProductBrand
    {
        public int Add(modProductBrand model)
        {
            return MySQLHelper.Insert("tbl_ProductBrand", model);
        }

        public int Update(modProductBrand model)
        {
            return MySQLHelper.Update("tbl_ProductBrand", model, "ProductBrand_id");
        }

        public int Delete(modProductBrand model)
        {
            // Sets IsDeleted, and keeps the old Inputer when the model has none.
            return Dac.Remove("tbl_ProductBrand", "ProductBrand_id", model.ProductBrand_id, model.Inputer);
        }

        public modProductBrand GetModel(string brandID)
        {
            // No IsDeleted filter here, so a deleted brand is still found by its id.
            return MySQLHelper.GetModel<modProductBrand>("select * from tbl_ProductBrand where ProductBrand_id=@id", Dac.P("@id", brandID));
        }

        public DataTable GetList(modProductBrand model, modDataByPage v_modelPage)
        {
            // ProductBrand_name matches any part and ProductBrand_id matches exactly.
            return Dac.Page("select * from tbl_ProductBrand where IsDeleted='0'", "ProductBrand_id", model, v_modelPage, "ProductBrand_id", "ProductBrand_name");
        }
    }
}
