/*
 * Keeps the tbl_OnlineUser rows that record user sessions. It inserts single rows or lists inside
 * one transaction, updates status, last time and flag for one session or for every row of a user,
 * deletes rows, and reads them back. The checks report whether a user has a live online row,
 * optionally matched on address, PC name and session. Both status updates share SetSql with
 * parameters from Ps, and every check shares LiveSql, to which it appends its extra conditions.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYS.Cmn.MySqlControl;
using SYS.Interface.SysBase;
using SYS.Model.SysBase;

namespace MySql.SysBase
{
    /// <summary>Online rows: IsDeleted '1' a live row, OnlineStatus '1' online, LastTime the last heartbeat.</summary>
    public class DacOnlineUser : IOnlineUser
    {
        /// <summary>
        /// coalesce keeps the current column value when a parameter arrives as SQL NULL, so one
        /// statement serves partial updates. For example, a model with only LastTime set refreshes
        /// the heartbeat and leaves OnlineStatus and IsDeleted as they were. The text ends on the
        /// UserId condition so that a caller can append " and ...".
        /// </summary>
        private const string SetSql = "update tbl_OnlineUser set OnlineStatus=coalesce(@OnlineStatus, OnlineStatus), "
            + "LastTime=coalesce(@LastTime, LastTime), IsDeleted=coalesce(@IsDeleted, IsDeleted) where UserId=@UserId";
        /// <summary>
        /// Counts the user's rows that are both live and online; each IsLastUserOnline variant
        /// appends address, PC or session conditions to it.
        /// </summary>
        private const string LiveSql = "select count(*) from tbl_OnlineUser where IsDeleted='1' and OnlineStatus='1' and UserId=@UserId";

        public int Add(ModeOnlineUser model)
        {
            return MySQLHelper.Insert("tbl_OnlineUser", model);
        }

        public int Add(IList<ModeOnlineUser> listModel)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // Sum enumerates the whole list, so every insert runs before Commit, and it adds
                // up their row counts. An empty list returns 0. If an insert throws, Commit is
                // never reached.
                int n = listModel.Sum(m => s.Insert("tbl_OnlineUser", m));
                s.Commit();
                return n;
            }
        }

        /// <summary>Sets the model's status, last time and flag on the user's row of that session; unset members stay.</summary>
        public int UpdateOnlineStatus(ModeOnlineUser model)
        {
            return MySQLHelper.Execute(SetSql + " and SessionId=@SessionId", Ps(model));
        }

        public int Update(IList<ModeOnlineUser> listModel)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // Each model is matched on OnlineId, unlike the status updates, which match on
                // UserId.
                int n = listModel.Sum(m => s.Update("tbl_OnlineUser", m, "OnlineId"));
                s.Commit();
                return n;
            }
        }

        /// <summary>The same on every row of the user.</summary>
        public int UpdateOnlineStatusByUserId(ModeOnlineUser model)
        {
            // Without the SessionId condition the statement reaches every row carrying the user's
            // UserId; Ps still supplies @SessionId, but this text does not use it.
            return MySQLHelper.Execute(SetSql, Ps(model));
        }

        public int Delete(string onlineId)
        {
            return MySQLHelper.Execute("delete from tbl_OnlineUser where OnlineId=@Id", MySQLHelper.P("@Id", onlineId));
        }

        /// <summary>strWhere as GetOnlineData takes it (" and ...").</summary>
        public int DeleteByWhere(string strWhere)
        {
            return MySQLHelper.Execute("delete from tbl_OnlineUser where 1=1 " + strWhere);
        }

        public bool IsUserOnline(string userId)
        {
            return MySQLHelper.Exists(LiveSql, MySQLHelper.P("@UserId", userId));
        }

        /// <summary>Whether the user is online from this very address, PC and session.</summary>
        public bool IsLastUserOnline(string userId, string ipAddress, string pcName, string sessionId)
        {
            return MySQLHelper.Exists(LiveSql + " and IpAddress=@Ip and PcName=@Pc and SessionId=@Session", MySQLHelper.P("@UserId", userId),
                MySQLHelper.P("@Ip", ipAddress), MySQLHelper.P("@Pc", pcName), MySQLHelper.P("@Session", sessionId));
        }

        public bool IsLastUserOnlineBySessionId(string userId, string ipAddress, string sessionId)
        {
            return MySQLHelper.Exists(LiveSql + " and IpAddress=@Ip and SessionId=@Session", MySQLHelper.P("@UserId", userId),
                MySQLHelper.P("@Ip", ipAddress), MySQLHelper.P("@Session", sessionId));
        }

        public bool IsLastUserOnlineByPcName(string userId, string ipAddress, string pcName)
        {
            return MySQLHelper.Exists(LiveSql + " and IpAddress=@Ip and PcName=@Pc", MySQLHelper.P("@UserId", userId),
                MySQLHelper.P("@Ip", ipAddress), MySQLHelper.P("@Pc", pcName));
        }

        /// <summary>The rows, latest heartbeat first; strWhere starts with " and ".</summary>
        public DataTable GetOnlineData(string strWhere)
        {
            // Rows come newest LastTime first; strWhere sits between the fixed "where 1=1" and the
            // order by, so it may hold conditions only.
            return MySQLHelper.Query("select * from tbl_OnlineUser where 1=1 " + strWhere + " order by LastTime desc");
        }

        private static MySqlConnector.MySqlParameter[] Ps(ModeOnlineUser m)
        {
            return new[] { MySQLHelper.P("@OnlineStatus", m.OnlineStatus), MySQLHelper.P("@LastTime", m.LastTime),
                MySQLHelper.P("@IsDeleted", m.IsDeleted), MySQLHelper.P("@UserId", m.UserId), MySQLHelper.P("@SessionId", m.SessionId) };
        }
    }
}
