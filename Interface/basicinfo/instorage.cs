/*
 * Declares storage data access over modstorage. Add, update and delete return an int. GetModel and
 * Exists take storage_id. GetList pages results. ExistCode checks a code against a storage ID, and
 * GetDataList filters by storage and TissueID.
 */
using System.Collections.Generic;
using System;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Cmn;
using System.Data;
using SYS.Model.SysPubvar;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.bllstorage.
    /// </summary>
    public interface instorage
    {
        bool Exists(string storage_id);
        int Add(SYS.Model.basicinfo.modstorage model);
        int Update(SYS.Model.basicinfo.modstorage model);
        int Delete(SYS.Model.basicinfo.modstorage model);
        SYS.Model.basicinfo.modstorage GetModel(string storage_id);
        DataTable GetList(SYS.Model.basicinfo.modstorage model, modDataByPage v_modelPage);
        bool ExistCode(string storage_code, string storage_id);
        /// <summary>
        /// Narrows the results by both storage_id and TissueID.
        /// </summary>
        DataTable GetDataList(string storage_id, string TissueID);
    }
}
