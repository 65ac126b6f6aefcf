/*
 * Single-product price change data access, shaped like the store-wide discount interface: add,
 * modify, audit and stop take the full model and return a string, delete takes an id, and one
 * model-filtered query returns a DataTable.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Interface.StoreManagement;
using SYS.Model.StoreManagement;

namespace SYS.Interface.StoreManagement
{
    /// <summary>
    /// Data access used by SYS.Bll.StoreManagement.bllStoresProductChangePrice.
    /// </summary>
    public interface iStoresProductChangePrice
    {
        string AddStoresProductChangePrice(modStoresProductChangePrice spChangePrice);
        string ModifyStoresProductChangePrice(modStoresProductChangePrice spChangePrice);
        string AuditSaveStoresProductChangePrice(modStoresProductChangePrice spChangePrice);
        string StopSaveStoresProductChangePrice(modStoresProductChangePrice spChangePrice);
        string DeleteSaveStoresProductChangePrice(string spStoresProductChangePrice_id);
        DataTable GetStoresProductChangePriceDataList(modStoresProductChangePrice spOrderQuery);
    }
}
