/*
 * Declares storage-space product operations. GetList and GetAddList page product queries through
 * modDataByPage. SaveList and AddList take modstocksdetail lists, DeleteList takes an ID string,
 * and each of these three writes records an Inputer and returns an int.
 */
using System;
using System.Data;
using SYS.Model;
using SYS.Model.basicinfo;
using SYS.Interface.basicinfo;
using SYS.Cmn;
using System.Collections.Generic;
using SYS.Model.SysPubvar;
using SYS.Model.ProductsComm;
using SYS.Model.Inventory;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.bllStorageSpacesProduct.
    /// </summary>
    public interface inStorageSpacesProduct
    {
        DataTable GetList(modProductskQuery model, modDataByPage v_modelPage);
        int SaveList(List<modstocksdetail> modelList, string Inputer);
        /// <summary>
        /// DelStrID is a single string rather than a list.
        /// </summary>
        int DeleteList(string DelStrID, string Inputer);
        int AddList(List<modstocksdetail> modelList, string Inputer);
        DataTable GetAddList(modProductskQuery model, modDataByPage v_modelPage);
    }
}
