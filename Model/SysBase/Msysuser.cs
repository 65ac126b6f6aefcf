/*
 * Carries one user account: name, password, job number, and the TissueID, DepartmentID and RuleID
 * it belongs to.
 */
using System;

namespace SYS.Model.SysBase
{
    public class Msysuser
    {
        public string UserID { get; set; }
        public string UserName { get; set; }
        public string UserPwd { get; set; }
        public string UserJobNum { get; set; }
        public string TissueID { get; set; }
        public string DepartmentID { get; set; }
        public string RuleID { get; set; }
        /// <summary>
        /// UserState and IsDeleted are both strings, so state checks compare text.
        /// </summary>
        public string UserState { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
