/*
 * Declares storage-space data access over modstorage_Spaces. Add, update and delete return an int,
 * and GetModel takes storageSpaces_ID. GetList pages results, and ExistCode checks a code against
 * a space ID.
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
    /// Data access used by SYS.Bll.basicinfo.bllstorage_Spaces.
    /// </summary>
    public interface instorage_Spaces
    {
        int Add(SYS.Model.basicinfo.modstorage_Spaces model);
        int Update(SYS.Model.basicinfo.modstorage_Spaces model);
        int Delete(SYS.Model.basicinfo.modstorage_Spaces model);
        SYS.Model.basicinfo.modstorage_Spaces GetModel(string storageSpaces_ID);
        DataTable GetList(SYS.Model.basicinfo.modstorage_Spaces model, modDataByPage v_modelPage);
        bool ExistCode(string storageSpacesCode, string storageSpaces_ID);
    }
}
