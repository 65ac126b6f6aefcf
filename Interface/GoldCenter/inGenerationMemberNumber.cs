/*
 * Declares data access for generating member card numbers: listing and top-list queries, adding
 * codes, saving settings with their card numbers, adding manual numbers and existence checks on
 * card numbers and models.
 */
using System;
using System.Data;
using SYS.Model.GoldCenter;
using SYS.Interface.GoldCenter;
using SYS.Cmn;
using System.Collections.Generic;

namespace SYS.Interface.GoldCenter
{
    /// <summary>
    /// Data access used by SYS.Bll.GoldCenter.bllGenerationMemberNumber.
    /// </summary>
    public interface inGenerationMemberNumber
    {
        DataTable GetList(modGenerationMemberNumber model);
        int AddCode(modGenerationMemberNumber model, modMembershipCardNumber modelChild);
        DataTable GetTopList();
        /// <summary>
        /// The settings and their card numbers are passed together in one call.
        /// </summary>
        int SaveSetting(modGenerationMemberNumber model, List<modMembershipCardNumber> modelList);
        bool existMemberCardNumber(string MemberCardNumber);
        bool existMemberCardmodel(string MemberCardmodel);
        int AddManualNumber(List<modMembershipCardNumber> modelList);
    }
}
