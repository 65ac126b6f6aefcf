/*
 * Manages data types in tbl_datatype and their entries in tbl_datadictionary. Entries are added,
 * renamed and removed; types are listed, updated, and deleted together with their entries; and the
 * highest existing numbers are read. Each save writes Inputer onto the caller's model first, so
 * the object carries it afterwards.
 */
using System.Data;
using MySql.basicinfo;
using SYS.Cmn.MySqlControl;
using SYS.Interface.setting;
using SYS.Model.setting;
using SYS.Model.SysSettingMsg;

namespace MySql.setting
{
    public class dacmydatadictionary : idatadictionary
    {
        public bool Exists(string dataValue)
        {
            // Tests dataValue across all types, so a value used under another type also counts.
            return MySQLHelper.Exists("select count(*) from tbl_datadictionary where dataValue=@v and IsDeleted='0'", Dac.P("@v", dataValue));
        }

        /// <summary>The highest number that ends a code of the type (042003 gives 3); 0 when it has none.</summary>
        public int GetMaxId(string datatypeno)
        {
            // length(@t) characters are dropped from the front of every dataValue of the type,
            // whatever they are, so the count assumes each value starts with its type number.
            // Deleted entries take part.
            return System.Convert.ToInt32(MySQLHelper.Scalar("select ifnull(max(cast(substring(dataValue, length(@t)+1) as unsigned)), 0) "
                + "from tbl_datadictionary where dataTypeNo=@t", Dac.P("@t", datatypeno)));
        }

        public string GetMaxDataValue(string spDataTypeNo)
        {
            // max compares the values as text, so '9' ranks above '10'. A null from Scalar gives
            // ''.
            return (string)MySQLHelper.Scalar("select max(dataValue) from tbl_datadictionary where dataTypeNo=@t", Dac.P("@t", spDataTypeNo)) ?? "";
        }

        public int Add(moddataDictionary model, string inputer)
        {
            model.Inputer = inputer;
            return MySQLHelper.Insert("tbl_datadictionary", model);
        }

        public int Update(moddataDictionary model, string inputer)
        {
            model.Inputer = inputer;
            return MySQLHelper.Update("tbl_datadictionary", model, "dataID");
        }

        public int Delete(moddataDictionary model, string inputer)
        {
            return Dac.Remove("tbl_datadictionary", "dataID", model.dataID, inputer);
        }

        public moddataDictionary GetModel(int dataID)
        {
            return MySQLHelper.GetModel<moddataDictionary>("select * from tbl_datadictionary where dataID=@id", Dac.P("@id", dataID));
        }

        public DataTable GetList(string strWhere)
        {
            return MySQLHelper.Query("select * from tbl_datadictionary where IsDeleted='0'" + Dac.And(strWhere) + " order by dataTypeNo, dataValue");
        }

        public string ModifyDataName(string spDataTypeNo, string spDataValue, string spDataName, string spInputer)
        {
            // Matches by type and value rather than by dataID, and also reaches entries already
            // marked deleted. The row count from Execute goes to Dac.Ok for the string result.
            return Dac.Ok(MySQLHelper.Execute("update tbl_datadictionary set dataName=@n, Inputer=@i where dataTypeNo=@t and dataValue=@v",
                Dac.P("@n", spDataName), Dac.P("@i", spInputer), Dac.P("@t", spDataTypeNo), Dac.P("@v", spDataValue)));
        }

        public DataTable GetTList(string strWhere)
        {
            return MySQLHelper.Query("select * from tbl_datatype where IsDeleted='0'" + Dac.And(strWhere) + " order by dataTypeNo");
        }

        public int Update_List(moddatatype model, string inputer)
        {
            model.Inputer = inputer;
            return MySQLHelper.Update("tbl_datatype", model, "dataTypeNo");
        }

        /// <summary>The highest type number.</summary>
        public string GetMaxId()
        {
            // Also a text maximum, and deleted types are included. A null from Scalar gives ''.
            return (string)MySQLHelper.Scalar("select max(dataTypeNo) from tbl_datatype") ?? "";
        }

        /// <summary>Marks the type and its entries deleted.</summary>
        public int Delete_List(string dataTypeNo, string inputer)
        {
            // One multi-table update: the left join lets a type with no entries still be marked.
            // Every entry of the type, deleted or not, gets the flag and the Inputer.
            return MySQLHelper.Execute("update tbl_datatype t left join tbl_datadictionary d on d.dataTypeNo=t.dataTypeNo "
                + "set t.IsDeleted='1', t.Inputer=@i, d.IsDeleted='1', d.Inputer=@i where t.dataTypeNo=@t", Dac.P("@t", dataTypeNo), Dac.P("@i", inputer));
        }

        public int Add_datatype(moddatatype model, string inputer)
        {
            model.Inputer = inputer;
            return MySQLHelper.Insert("tbl_datatype", model);
        }
    }
}
