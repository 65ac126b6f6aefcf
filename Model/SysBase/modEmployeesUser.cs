/*
 * Carries one employee: name, job number, phone and remark, placed by TissueID and DepartmentID,
 * with entry stamps and a string IsDeleted flag.
 */
using System;

namespace SYS.Model.SysBase
{
    public class modEmployeesUser
    {
        public string EmployeeID { get; set; }
        public string EmployeeName { get; set; }
        public string EmployeeJobNum { get; set; }
        public string TissueID { get; set; }
        public string DepartmentID { get; set; }
        public string EmployeeTel { get; set; }
        public string EmployeeRemark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
