/*
 * Declares inventory-type data access over modInOutInventoryType. Add and Delete return an int,
 * while Update and DeleteList return a bool. GetModel takes an int ID. The list reads take string
 * conditions and return DataSets, and GetDataList takes a query model and returns a DataTable.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Cmn;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.bllInOutInventoryType.
    /// </summary>
    public interface iInOutInventoryType
    {
        int Add(SYS.Model.basicinfo.modInOutInventoryType model);
        bool Update(SYS.Model.basicinfo.modInOutInventoryType model);
        int Delete(SYS.Model.basicinfo.modInOutInventoryType model);
        bool DeleteList(string InventoryType_idlist);
        SYS.Model.basicinfo.modInOutInventoryType GetModel(int InventoryType_id);
        DataSet GetList(string strWhere);
        /// <summary>
        /// Top limits the row count and filedOrder gives the ordering.
        /// </summary>
        DataSet GetList(int Top, string strWhere, string filedOrder);
        int GetRecordCount(string strWhere);
        /// <summary>
        /// Pages by startIndex and endIndex, together with a condition and an ordering.
        /// </summary>
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        DataTable GetDataList(SYS.Model.basicinfo.modInOutInventoryType vQueryObj);
    }
}
