/*
 * Stores storage spaces of tbl_storage_Spaces, each tied to a warehouse by storage_id, through
 * single MySQLHelper calls and the shared Dac helpers for paging and removal.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    public class dacmystorage_Spaces : instorage_Spaces
    {
        public int Add(modstorage_Spaces model)
        {
            return MySQLHelper.Insert("tbl_storage_Spaces", model);
        }

        public int Update(modstorage_Spaces model)
        {
            return MySQLHelper.Update("tbl_storage_Spaces", model, "storageSpaces_ID");
        }

        public int Delete(modstorage_Spaces model)
        {
            return Dac.Remove("tbl_storage_Spaces", "storageSpaces_ID", model.storageSpaces_ID, model.Inputer);
        }

        public modstorage_Spaces GetModel(string storageSpaces_ID)
        {
            return MySQLHelper.GetModel<modstorage_Spaces>("select * from tbl_storage_Spaces where storageSpaces_ID=@id", Dac.P("@id", storageSpaces_ID));
        }

        public DataTable GetList(modstorage_Spaces model, modDataByPage v_modelPage)
        {
            // Sorted by warehouse, then by space code. The left join keeps a space whose warehouse
            // row is missing, with a null storage_name.
            return Dac.Page("select a.*, s.storage_name from tbl_storage_Spaces a left join tbl_storage s on s.storage_id=a.storage_id where a.IsDeleted='0'",
                "a.storage_id, a.storageSpacesCode", model, v_modelPage, "a.storage_id", "a.storageSpacesCode", "a.storageSpacesName");
        }

        /// <summary>Is the code used by a space other than storageSpaces_ID.</summary>
        public bool ExistCode(string storageSpacesCode, string storageSpaces_ID)
        {
            // ifnull turns a null id into ''. The code is checked across all warehouses, not
            // within one.
            return MySQLHelper.Exists("select count(*) from tbl_storage_Spaces where storageSpacesCode=@c and storageSpaces_ID<>ifnull(@id,'') and IsDeleted='0'",
                Dac.P("@c", storageSpacesCode), Dac.P("@id", storageSpaces_ID));
        }
    }
}
