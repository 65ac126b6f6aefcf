/*
 * Store-wide discount data access: add, modify, audit and stop each take the full
 * modStoresAllProductsDiscount and return a string, delete takes only the discount id, and one
 * query returns matching discounts as a DataTable.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Interface.StoreManagement;
using SYS.Model.StoreManagement;
using SYS.Cmn;

namespace SYS.Interface.StoreManagement
{
    /// <summary>
    /// Data access used by SYS.Bll.StoreManagement.bllStoresAllProductsDiscount.
    /// </summary>
    public interface iStoresAllProductsDiscount
    {
        string AddStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis);
        string ModifyStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis);
        string AuditSaveStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis);
        string StopSaveStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis);
        string DeleteSaveStoresAllProductsDiscount(string spStoresAllProductsDiscount_id);
        /// <summary>
        /// The query reuses the entity model as its filter.
        /// </summary>
        DataTable GetStoresAllProductsDiscountDataList(modStoresAllProductsDiscount spOrderQuery);
    }
}
