/*
 * Carries one organization unit; TissueParentID holds another unit's TissueID, so units can nest
 * under one another.
 */
using System;

namespace SYS.Model.SysBase
{
    public class MTissueAgency
    {
        public string TissueID { get; set; }
        public string TissueName { get; set; }
        public string TissueParentID { get; set; }
        public string TissueType { get; set; }
        public string TissueAddress { get; set; }
        public string TissueTel { get; set; }
        public string TissueRemark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        /// <summary>
        /// A string flag, not a bool, so it is compared as text.
        /// </summary>
        public string IsDeleted { get; set; }
    }
}
