/*
 * System config data access with single and list overloads of Add and Update, existence checks by
 * SconId or sconNO, deletes by id or by an id list string, and reads by where string, sconNO or
 * dataTypeNo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Model.SysBase;
using SYS.Interface.SysBase;

namespace SYS.Interface.SysBase
{
    /// <summary>
    /// Data access used by SYS.Bll.SysBase.BLLTsysconfig.
    /// </summary>
    public interface ITsysconfig
    {
        bool Exists(int SconId);
        bool ExistsBySconNO(int sconNO);
        int Add(ModeTsysconfig model);
        int Add(IList<ModeTsysconfig> listModel);
        int Update(ModeTsysconfig model);
        int Update(IList<ModeTsysconfig> listModel);
        bool Delete(int sconId);
        bool DeleteList(string sconIdlist);
        DataTable GetList(string strWhere);
        /// <summary>
        /// sconNO is a string here but an int in ExistsBySconNO.
        /// </summary>
        DataTable GetConfigParameters(string sconNO);
        DataTable GetSysconfigData(string dataTypeNo);
        string GetSysconfigDataSelect(string dataTypeNo);
    }
}
