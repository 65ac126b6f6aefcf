/*
 * Stores warehouses of tbl_storage and looks them up by id, by code and by organisation
 * (TissueID). The paged list joins tbl_TissueAgency to get the organisation name.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    public class dacmystorage : instorage
    {
        public bool Exists(string storage_id)
        {
            return MySQLHelper.Exists("select count(*) from tbl_storage where storage_id=@id", Dac.P("@id", storage_id));
        }

        public int Add(modstorage model)
        {
            return MySQLHelper.Insert("tbl_storage", model);
        }

        public int Update(modstorage model)
        {
            return MySQLHelper.Update("tbl_storage", model, "storage_id");
        }

        public int Delete(modstorage model)
        {
            return Dac.Remove("tbl_storage", "storage_id", model.storage_id, model.Inputer);
        }

        public modstorage GetModel(string storage_id)
        {
            return MySQLHelper.GetModel<modstorage>("select * from tbl_storage where storage_id=@id", Dac.P("@id", storage_id));
        }

        public DataTable GetList(modstorage model, modDataByPage v_modelPage)
        {
            // The left join keeps warehouses whose TissueID has no matching row, with a null
            // TissueName.
            return Dac.Page("select s.*, t.TissueName from tbl_storage s left join tbl_TissueAgency t on t.TissueID=s.TissueID where s.IsDeleted='0'",
                "s.storage_code", model, v_modelPage, "s.storage_code", "s.storage_name", "s.TissueID");
        }

        /// <summary>Is the code used by a warehouse other than storage_id.</summary>
        public bool ExistCode(string storage_code, string storage_id)
        {
            // ifnull turns a null storage_id into '', so for a new warehouse any live row with the
            // code counts as taken.
            return MySQLHelper.Exists("select count(*) from tbl_storage where storage_code=@c and storage_id<>ifnull(@id,'') and IsDeleted='0'",
                Dac.P("@c", storage_code), Dac.P("@id", storage_id));
        }

        /// <summary>The warehouses of the id or of the organisation; an empty argument does not filter.</summary>
        public DataTable GetDataList(string storage_id, string TissueID)
        {
            // Each argument applies its test only when it is neither null nor ''. With both empty,
            // every live warehouse is returned in code order.
            return MySQLHelper.Query("select * from tbl_storage where IsDeleted='0' and (ifnull(@id,'')='' or storage_id=@id) "
                + "and (ifnull(@t,'')='' or TissueID=@t) order by storage_code", Dac.P("@id", storage_id), Dac.P("@t", TissueID));
        }
    }
}
