/*
 * Product bundling data access keyed by spBundlingCode: bundles are saved as a list of
 * modStoresProductBundling rows through one add-or-modify method, then audited, stopped, deleted
 * or queried.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Model;
using SYS.Model.SysPubvar;
using SYS.Model.StoreManagement;
using SYS.Model.ProductsComm;
using SYS.Interface.StoreManagement;

namespace SYS.Interface.StoreManagement
{
    /// <summary>
    /// Data access used by SYS.Bll.StoreManagement.bllStoresProductBundling.
    /// </summary>
    public interface iStoresProductBundling
    {
        DataTable GetStoresProductBundling_ProductDataList(modProductskQuery spProductsQuery);
        DataTable GetModifyAuditStoresProductBundling_ProductDataList(string spBundlingCode);
        /// <summary>
        /// No separate header object is passed; the whole bundle travels as the row list, with
        /// spTag alongside.
        /// </summary>
        String AddAndModifyStoresProductBundling(IList<modStoresProductBundling> spProductBundlingList, string spTag);
        String DeleteStoresProductBundling(string spBundlingCode);
        String AuditSaveStoresProductBundling(modStoresProductBundling spAuditBundling);
        String StopSaveStoresProductBundling(modStoresProductBundling spBundling);
        DataTable GetStoresProductBundlingShowDataList(modStoresProductBundlingQuery spProductBundling);
    }
}
