/*
 * Carries one department belonging to a unit by TissueID, with its name, remark, entry stamps and
 * a string IsDeleted flag.
 */
using System;

namespace SYS.Model.SysBase
{
    public class Mdepartment
    {
        public string DepartmentID { get; set; }
        public string DepartmentName { get; set; }
        public string TissueID { get; set; }
        public string DepartmentRemark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
