/*
 * Carries one rule or post: id, name, type and remark strings, entry stamps and a string IsDeleted
 * flag.
 */
using System;

namespace SYS.Model.SysBase
{
    public class MRulePost
    {
        public string RuleID { get; set; }
        public string RuleName { get; set; }
        public string RuleType { get; set; }
        public string RuleRemark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
