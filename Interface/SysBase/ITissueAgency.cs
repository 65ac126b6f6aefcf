/*
 * TissueAgency data access: lists with and without an MTissueAgency filter, add and modify, and
 * delete keyed by spTissueID.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Cmn;
using SYS.Model.SysBase;
using SYS.Model.SysPubvar;
using SYS.Interface.SysBase;

namespace SYS.Interface.SysBase
{
    /// <summary>
    /// Data access used by SYS.Bll.SysBase.BTissueAgency.
    /// </summary>
    public interface ITissueAgency
    {
        DataTable GetTissueAgencyDataList();
        DataTable GetTissueAgencyQueryDataList(MTissueAgency spMTissueAgency);
        String TissueAgencyAdd(MTissueAgency spMTissueAgency);
        String TissueAgencyModify(MTissueAgency spMTissueAgency);
        /// <summary>
        /// Takes the same id as TissueAgencyDelete and can be called before it.
        /// </summary>
        String TissueAgencyIsDeleteAllow(String spTissueID);
        String TissueAgencyDelete(String spTissueID);
    }
}
