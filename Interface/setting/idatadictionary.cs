/*
 * Declares settings data-dictionary access. Add, Update and Delete take a moddataDictionary
 * together with an inputer and return an int. Data types have their own writes over moddatatype:
 * Update_List, Add_datatype and Delete_List by dataTypeNo. Max-ID and max-value lookups support
 * assigning new entries. ModifyDataName renames one value within a type.
 */
using System.Collections.Generic;
using System;
using SYS.Interface.setting;
using SYS.Model;
using SYS.Cmn;
using System.Data;
using SYS.Model.setting;
using SYS.Model.SysSettingMsg;

namespace SYS.Interface.setting
{
    /// <summary>
    /// Data access used by SYS.Bll.setting.blldatadictionary.
    /// </summary>
    public interface idatadictionary
    {
        bool Exists(string dataValue);
        /// <summary>
        /// Returns an int max ID for one type, unlike the parameterless GetMaxId, which returns a
        /// string.
        /// </summary>
        int GetMaxId(string datatypeno);
        string GetMaxDataValue(string spDataTypeNo);
        int Add(SYS.Model.setting.moddataDictionary model, string inputer);
        int Update(SYS.Model.setting.moddataDictionary model, string inputer);
        int Delete(SYS.Model.setting.moddataDictionary model, string inputer);
        SYS.Model.setting.moddataDictionary GetModel(int dataID);
        DataTable GetList(string strWhere);
        /// <summary>
        /// Identifies the entry by type and value, renames it, and returns a string.
        /// </summary>
        string ModifyDataName(string spDataTypeNo, string spDataValue, string spDataName, string spInputer);
        DataTable GetTList(string strWhere);
        int Update_List(SYS.Model.SysSettingMsg.moddatatype model, string inputer);
        /// <summary>
        /// Parameterless overload, returning a string instead of an int.
        /// </summary>
        string GetMaxId();
        int Delete_List(string dataTypeNo, string inputer);
        int Add_datatype(SYS.Model.SysSettingMsg.moddatatype model, string inputer);
    }
}
