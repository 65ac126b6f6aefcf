/*
 * Holds a check department under a TissueID, with a remark, input stamps and an IsDeleted flag
 * that is kept as a string.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modCheckDept
    {
        public string CheckDept_id { get; set; }
        public string CheckDept_name { get; set; }
        public string TissueID { get; set; }
        public string CheckDept_remark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
