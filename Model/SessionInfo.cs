/*
 * Holds the signed-in Msysuser of a session; User is null until set.
 */
using System;

namespace SYS.Model
{
    public class SessionInfo
    {
        public SYS.Model.SysBase.Msysuser User { get; set; }
    }
}
