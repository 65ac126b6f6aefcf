/*
 * Handles agency records: list all, query by model, add, modify, check whether deletion is
 * allowed, and delete. Each of these is forwarded to a data-access object chosen in the
 * constructor from SysCmnVar.DataTag. Column headers come in two forms from the same key: a
 * DataTable of language captions through bllsyscommon, and a per-user string through
 * bllSysuserFiledLimits.
 */
using System;
using System.Data;
using SYS.Cmn;
using SYS.Model.SysBase;
using SYS.Model.SysPubvar;
using SYS.Interface.SysBase;
using SYS.Factory.SysBase;
using SYS.Bll.SysPubvar;


namespace SYS.Bll.SysBase
{
    public class BTissueAgency
    {
        /// <summary>
        /// Set once in the constructor and used by every data method.
        /// </summary>
        private readonly ITissueAgency tissueagency;

        public BTissueAgency()
        {
            // A null DataTag throws NullReferenceException; MYSQL in any letter case selects the
            // MySql class name.
            if (SysCmnVar.DataTag.ToUpper() == "MYSQL")
                tissueagency = (ITissueAgency)facTissueAgency.CreateObject("MySql.SysBase.CTissueAgency");
            else
                tissueagency = (ITissueAgency)facTissueAgency.CreateObject("MsSql.SysBase.dacmsCTissueAgency");
        }

        /// <summary>
        /// Takes no filter; the query variant below accepts a model.
        /// </summary>
        public DataTable GetTissueAgencyDataList()
        {
            return tissueagency.GetTissueAgencyDataList();
        }

        public DataTable GetTissueAgencyQueryDataList(MTissueAgency spMTissueAgency)
        {
            return tissueagency.GetTissueAgencyQueryDataList(spMTissueAgency);
        }

        /// <summary>
        /// Uses the same key as GetTissueAgencyJsonFiled but returns captions as a DataTable and
        /// does not depend on the user.
        /// </summary>
        public DataTable GetTissueAgencyFiled()
        {
            bllsyscommon bllDacObj = new bllsyscommon();
            return bllDacObj.GetLanguageCaptionShow("sp_TissueAgencyShowField");
        }

        public String GetTissueAgencyJsonFiled(string spUserID)
        {
            bllSysuserFiledLimits bllDacObj = new bllSysuserFiledLimits();
            // Per-user variant: spUserID selects which user's field settings are read.
            return bllDacObj.GetSysUserFiledListJson("sp_TissueAgencyShowField", spUserID);
        }

        public String TissueAgencyAdd(MTissueAgency spMTissueAgency)
        {
            return tissueagency.TissueAgencyAdd(spMTissueAgency);
        }

        public String TissueAgencyModify(MTissueAgency spMTissueAgency)
        {
            return tissueagency.TissueAgencyModify(spMTissueAgency);
        }

        /// <summary>
        /// TissueAgencyDelete does not call this itself, so a caller wanting the check must call it
        /// first.
        /// </summary>
        public String TissueAgencyIsDeleteAllow(String spTissueID)
        {
            return tissueagency.TissueAgencyIsDeleteAllow(spTissueID);
        }

        public String TissueAgencyDelete(String spTissueID)
        {
            return tissueagency.TissueAgencyDelete(spTissueID);
        }
    }
}
