/*
 * Tracks user sessions in an online-user table through a data-access object chosen at construction
 * by SysCmnVar.DataTag. Most methods forward directly. The session helpers build a ModeOnlineUser
 * with IsDeleted set to "1" plus the fields to change, then send it through UpdateOnlineStatus or
 * UpdateOnlineStatusByUserId. IsLastUserOnline combines the data layer's same-client check with
 * the idle check in IsUserOnlineOperation. When the user is found idle, it marks that user offline
 * by user id. Both idle checks build a WHERE fragment escaped by EscapeSqlValue, read the online
 * data, and measure whole minutes since the first row's LastTime.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Factory.SysBase;
using SYS.Interface.SysBase;
using SYS.Model.SysBase;
using SYS.Model;
using SYS.Cmn;

namespace SYS.Bll.SysBase
{
    /// <summary>
    /// 系统管理——在线用户管理BLL
    /// </summary>
    public class BLLOnlineUser
    {
        /// <summary>
        /// Readonly and set only in the constructor. It is never null after construction unless the
        /// factory returns null.
        /// </summary>
        private readonly IOnlineUser dal;
        public BLLOnlineUser()
        {
            string strdataTag = SysCmnVar.DataTag;
            // The tag must be non-null. The comparison ignores case, and any value other than
            // MYSQL selects the SQL Server class.
            if (strdataTag.ToUpper() == "MYSQL")
                dal = (IOnlineUser)FacOnlineUser.CreateObject("MySql.SysBase.DacOnlineUser");
            else
                dal = (IOnlineUser)FacOnlineUser.CreateObject("MsSql.SysBase.DacOnlineUser");
        }

        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ModeOnlineUser model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 批量增加数据
        /// </summary>
        public int Add(IList<ModeOnlineUser> listModel)
        {
            // Bulk overload: the whole list goes to the data layer in one call.
            return dal.Add(listModel);
        }

        /// <summary>
        /// 更新用户的在线状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int UpdateOnlineStatus(ModeOnlineUser model)
        {
            return dal.UpdateOnlineStatus(model);
        }

        /// <summary>
        /// 批量更新数据
        /// </summary>
        public int Update(IList<ModeOnlineUser> listModel)
        {

            return dal.Update(listModel);
        }

        /// <summary>
        /// 更新用户退出的状态
        /// </summary>
        /// <param name="sessionID">会话ID</param>
        /// <param name="sessionInfo">会话信息</param>
        /// <returns>更新用户退出后的在线信息结果</returns>
        public int UpdateOnlineStatus(string sessionID, SessionInfo sessionInfo)
        {
            // An empty session id or null session info returns 0 without touching the database. A
            // null sessionID passes this test, because only "" is rejected. sessionInfo.User must
            // be non-null, or reading UserID throws.
            if (sessionID != "" && sessionInfo != null)
            {
                ModeOnlineUser model = new ModeOnlineUser();
                model.UserId = sessionInfo.User.UserID;
                model.IsDeleted = "1";
                // OnlineStatus "0" is the value the user-id idle check does not match, because
                // that check selects OnlineStatus='1'.
                model.OnlineStatus = "0";
                model.SessionId = sessionID;

                // Goes through the model overload, so the data layer decides which fields (user
                // id, session id) identify the row to update.
                return this.UpdateOnlineStatus(model);
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// 用户刷新本身，这样可以判断用户是否在线
        /// </summary>
        /// <param name="sessionID"></param>
        /// <param name="sessionInfo"></param>
        /// <returns></returns>
        public int UpdateOnlineLastTime(string sessionID, SessionInfo sessionInfo)
        {
            if (sessionID != "" && sessionInfo != null)
            {
                ModeOnlineUser model = new ModeOnlineUser();
                model.UserId = sessionInfo.User.UserID;
                model.IsDeleted = "1";
                // Only LastTime is set; OnlineStatus is left unset. The idle checks count minutes
                // from this value, so calling this regularly keeps a session from being treated as
                // idle.
                model.LastTime = DateTime.Now;
                model.SessionId = sessionID;

                return this.UpdateOnlineStatus(model);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 更新当前用户退出的状态
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public int UpdateOnlineStatusByUserId(string userId)
        {
            // Unlike the session overloads, no session id is set, so the update targets the user
            // rather than one session. A null userId passes this empty-string test.
            if (userId != "")
            {
                ModeOnlineUser model = new ModeOnlineUser();
                model.UserId = userId;
                model.IsDeleted = "1";
                model.LastTime = DateTime.Now;
                model.OnlineStatus = "0";

                return dal.UpdateOnlineStatusByUserId(model);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 删除用户在线信息
        /// </summary>
        /// <param name="onlineId">在线信息ID</param>
        public int Delete(string onlineId)
        {

            return dal.Delete(onlineId);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int DeleteByWhere(string strWhere)
        {

            // strWhere goes to the data layer exactly as given. Unlike the fragments built in
            // IsUserOnlineOperation, nothing is escaped here.
            return dal.DeleteByWhere(strWhere);
        }

        /// <summary>
        /// 判断用户是否在线
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns>在线信息</returns>
        public bool IsUserOnline(string userId)
        {
            return dal.IsUserOnline(userId);
        }

        /// <summary>
        /// 判断用户是否在线（在线返回false，非在线返回ture）
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns></returns>
        public bool IsLastUserOnline(string userId, string ipAddress, string pcName, string sessionId, int compareTime)
        {
            // Returns true only when three things hold. First, the data layer reports no matching
            // last login for this ip, pc and session. Second, the user's online record has been
            // idle at least compareTime minutes, or its lookup failed. Third, marking the user
            // offline changed at least one row. Example: with compareTime 30 and LastTime 45
            // minutes ago, the idle check is true and UpdateOnlineStatusByUserId runs; a result of
            // 1 makes this return true. Every other path returns false.
            bool isOnline = false;
            bool isUserOnline = dal.IsLastUserOnline(userId, ipAddress, pcName, sessionId);
            if (!isUserOnline)
            {
                // Uses the user-id overload, which checks any row with OnlineStatus='1' for the
                // user, not only the current session.
                isUserOnline = IsUserOnlineOperation(userId, compareTime);
                if (isUserOnline)
                {
                    if (this.UpdateOnlineStatusByUserId(userId) >= 1)
                    {
                        isOnline = true;
                    }
                }
            }
            return isOnline;
        }

        /// <summary>
        /// 判断用户SessionId是否同一
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="ipAddress"></param>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        public bool IsLastUserOnlineBySessionId(string userId, string ipAddress, string sessionId)
        {

            return dal.IsLastUserOnlineBySessionId(userId, ipAddress, sessionId);
        }

        /// <summary>
        /// 判断用户PCName名称是否同一
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="ipAddress"></param>
        /// <param name="pcName"></param>
        /// <returns></returns>
        public bool IsLastUserOnlineByPcName(string userId, string ipAddress, string pcName)
        {

            return dal.IsLastUserOnlineByPcName(userId, ipAddress, pcName);
        }

        /// <summary>
        /// 获取在线用户详细信息
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>在线用户详细信息</returns>
        public DataTable GetOnlineData(string strWhere)
        {

            return dal.GetOnlineData(strWhere);
        }

        /// <summary>
        /// 判断用户是否超时未操作
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns></returns>
        public bool IsUserOnlineOperation(string userId, string sessionId, int compareTime)
        {
            bool isUserOnlineOperation = false;
            try
            {
                // Both values pass through EscapeSqlValue, so a quote inside an id is doubled
                // instead of ending the string literal. The fragment begins with " and" and goes
                // whole to GetOnlineData.
                string strWhere = " and IsDeleted='1' and UserId='" + EscapeSqlValue(userId) + "' and SessionId='" + EscapeSqlValue(sessionId) + "'";
                DataTable dt = this.GetOnlineData(strWhere);
                // If no row matches, the result stays false, so a missing session counts as not
                // idle. If several rows match, only the first is used, in whatever order the data
                // layer returns them.
                if (dt != null && dt.Rows.Count > 0)
                {
                    //最后刷新时间
                    DateTime dtLastTime = Convert.ToDateTime(dt.Rows[0]["LastTime"].ToString());
                    //当前时间
                    System.TimeSpan ts = System.DateTime.Now - dtLastTime;
                    //分钟间隔数
                    int compareMinute = ts.Days * 24 * 60 + ts.Hours * 60 + ts.Minutes;
                    //如果不小于设定分钟比较数，则属于超时
                    if (compareMinute >= compareTime)
                    {
                        // The minute count adds up Days, Hours and Minutes and drops seconds. For
                        // example, 2 days 3 hours 5 minutes 59 seconds gives 2*1440 + 180 + 5 =
                        // 3065. A compareTime of 0 makes any matching row idle. A LastTime in the
                        // future gives a negative count and is never idle.
                        isUserOnlineOperation = true;
                    }
                }
            }
            catch
            {
                // Any exception, such as an unparsable LastTime or a database error, is reported
                // as idle. Callers then proceed as if the session had timed out.
                isUserOnlineOperation = true;
            }
            return isUserOnlineOperation;

        }

        /// <summary>
        /// 判断用户是否超时未操作
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns></returns>
        public bool IsUserOnlineOperation(string userId, int compareTime)
        {
            bool isUserOnlineOperation = false;
            try
            {
                // Same calculation as the session overload, but it selects the user's rows marked
                // OnlineStatus='1' instead of one session id.
                string strWhere = " and IsDeleted='1' and UserId='" + EscapeSqlValue(userId) + "' and OnlineStatus='1'";
                DataTable dt = this.GetOnlineData(strWhere);
                if (dt != null && dt.Rows.Count > 0)
                {
                    //最后刷新时间
                    DateTime dtLastTime = Convert.ToDateTime(dt.Rows[0]["LastTime"].ToString());
                    //当前时间
                    System.TimeSpan ts = System.DateTime.Now - dtLastTime;
                    //分钟间隔数
                    int compareMinute = ts.Days * 24 * 60 + ts.Hours * 60 + ts.Minutes;
                    //如果不小于设定分钟比较数，则属于超时
                    if (compareMinute >= compareTime)
                    {
                        isUserOnlineOperation = true;
                    }
                }
            }
            catch
            {
                // Failures are treated as idle here too, so IsLastUserOnline will go on to mark
                // the user offline.
                isUserOnlineOperation = true;
            }
            return isUserOnlineOperation;

        }

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote, so ab'c becomes ab''c. A null input returns null, which
            // the callers' string concatenation turns into an empty literal.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion  成员方法
    }
}
