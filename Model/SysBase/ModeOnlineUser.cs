/*
 * Records one login session: user, session id, IP address and PC name, a status string, and
 * nullable LoginTime and LastTime stamps.
 */
using System;

namespace SYS.Model.SysBase
{
    public class ModeOnlineUser
    {
        public int? OnlineId { get; set; }
        public string UserId { get; set; }
        public string SessionId { get; set; }
        public string IpAddress { get; set; }
        public string PcName { get; set; }
        public string OnlineStatus { get; set; }
        public DateTime? LoginTime { get; set; }
        public DateTime? LastTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
