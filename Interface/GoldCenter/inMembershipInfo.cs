/*
 * Member record data access for the membership info business class: single and batch adds, an
 * AddFile that pairs a member with a card record, an update, two deletes, two reads and a next-id
 * helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Model.GoldCenter;
using SYS.Model.SysPubvar;

namespace SYS.Interface.GoldCenter
{
    /// <summary>
    /// Data access used by SYS.Bll.GoldCenter.bllMembershipInfo.
    /// </summary>
    public interface inMembershipInfo
    {
        int Add(SYS.Model.GoldCenter.modMembershipInfo model);
        string getMaxID();
        /// <summary>
        /// Overloads the Delete below and takes card number records rather than member records, so
        /// the argument type picks the overload.
        /// </summary>
        int Delete(List<SYS.Model.GoldCenter.modMembershipCardNumber> modellist);
        int BatchAdd(List<SYS.Model.GoldCenter.modMembershipInfo> modelList);
        /// <summary>
        /// Paged form; the GetList overload below takes the same filter model with no
        /// modDataByPage.
        /// </summary>
        DataTable GetList(SYS.Model.GoldCenter.modMembershipInfo model, SYS.Model.SysPubvar.modDataByPage v_modelPage);
        int Delete(SYS.Model.GoldCenter.modMembershipInfo model);
        int AddFile(SYS.Model.GoldCenter.modMembershipInfo model, SYS.Model.GoldCenter.modMembershipCardNumber modelCard);
        int UpdateFile(SYS.Model.GoldCenter.modMembershipInfo model);
        DataTable GetList(SYS.Model.GoldCenter.modMembershipInfo model);
    }
}
