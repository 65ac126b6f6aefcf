/*
 * Pairs a nullable Integral amount with a nullable Money amount under a nullable int id, plus the
 * inputer and time.
 */
using System;

namespace SYS.Model.GoldCenter
{
    public class modMemberIntegralToMoneyRule
    {
        public int? MemberIntegralToMoneyRule_id { get; set; }
        public decimal? Integral { get; set; }
        public decimal? Money { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
