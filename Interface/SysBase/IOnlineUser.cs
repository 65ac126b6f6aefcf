/*
 * Online-user tracking: records are added or updated singly or as lists, have their online status
 * set per record or per user, are deleted by id or by a where string, and are checked in several
 * ways.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Interface.SysBase;
using SYS.Model.SysBase;
using SYS.Model;
using SYS.Cmn;

namespace SYS.Interface.SysBase
{
    /// <summary>
    /// Data access used by SYS.Bll.SysBase.BLLOnlineUser.
    /// </summary>
    public interface IOnlineUser
    {
        int Add(ModeOnlineUser model);
        int Add(IList<ModeOnlineUser> listModel);
        int UpdateOnlineStatus(ModeOnlineUser model);
        int Update(IList<ModeOnlineUser> listModel);
        int UpdateOnlineStatusByUserId(ModeOnlineUser model);
        int Delete(string onlineId);
        int DeleteByWhere(string strWhere);
        bool IsUserOnline(string userId);
        /// <summary>
        /// The three IsLastUserOnline methods differ only in which of pcName and sessionId they
        /// take alongside userId and ipAddress.
        /// </summary>
        bool IsLastUserOnline(string userId, string ipAddress, string pcName, string sessionId);
        bool IsLastUserOnlineBySessionId(string userId, string ipAddress, string sessionId);
        bool IsLastUserOnlineByPcName(string userId, string ipAddress, string pcName);
        DataTable GetOnlineData(string strWhere);
    }
}
