/*
 * Carries one member classification: its id and name, a nullable DisCount decimal, a remark, and
 * who entered it and when.
 */
using System;

namespace SYS.Model.GoldCenter
{
    public class modMemberClassification
    {
        public string MemberClassification_id { get; set; }
        public string MemberClassification_name { get; set; }
        public decimal? DisCount { get; set; }
        public string Remark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
