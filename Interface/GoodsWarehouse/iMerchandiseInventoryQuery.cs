/*
 * Three read-only stock queries, each driven by the shared modProductskQuery filter and returning
 * a DataTable: a main list plus two record lists.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Cmn;
using SYS.Model.ProductsComm;

namespace SYS.Interface.GoodsWarehouse
{
    /// <summary>
    /// Data access used by SYS.Bll.GoodsWarehouse.bllMerchandiseInventoryQuery.
    /// </summary>
    public interface iMerchandiseInventoryQuery
    {
        DataTable GetDataList(modProductskQuery spProductsQuery);
        DataTable GetlibraryRecordList(modProductskQuery spProductsQuery);
        DataTable GetStorageRecordList(modProductskQuery spProductsQuery);
    }
}
