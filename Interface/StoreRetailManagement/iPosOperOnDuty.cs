/*
 * Cashier duty data access keyed by spOperID: a check for an existing duty, add, modify and delete
 * of duty records, reads of a duty's products and approach-to records, and a save of a
 * modPosOperApproachTo record. The writes and the existence check return strings.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Interface.StoreRetailManagement;
using SYS.Model.StoreRetailManagement;
using SYS.Cmn;

namespace SYS.Interface.StoreRetailManagement
{
    /// <summary>
    /// Data access used by SYS.Bll.StoreRetailManagement.bllPosOperOnDuty.
    /// </summary>
    public interface iPosOperOnDuty
    {
        string IsExistNowOperOnDuty(string spOperID);
        string AddPosOperOnDuty(SYS.Model.StoreRetailManagement.modPosOperOnDuty spOnDuty);
        string ModifyPosOperOnDuty(SYS.Model.StoreRetailManagement.modPosOperOnDuty spOnDuty);
        /// <summary>
        /// Delete takes spUserID in addition to the duty id.
        /// </summary>
        string DeleteSavePosOperOnDuty(string spPosOperOnDuty_id, string spUserID);
        DataTable GetNowOperPosOperOnDuty(SYS.Model.StoreRetailManagement.modPosOperOnDuty spOnDutyQuery);
        DataTable GetPosOperOnDuty_ApproachToDataList(string spOperID);
        DataTable GetPosOperOnDuty_ProductsDataList(string spOperID, string spPosOperOnDuty_id);
        string SavePosOperApproachTo(SYS.Model.StoreRetailManagement.modPosOperApproachTo spApproachTo);
        DataTable GetPosOperOnDutyAndApproachToQueryDataList(modPosOperOnDutyQuery spOnDutyQuery);
    }
}
