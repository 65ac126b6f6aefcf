/*
 * Carries one member card number, linked to its generation record by GenerationMemberNumber_id, to
 * a classification, and to a member by MembershipInfo_id.
 */
using System;

namespace SYS.Model.GoldCenter
{
    public class modMembershipCardNumber
    {
        public int? MembershipCardNumber_id { get; set; }
        public string MemberCardNumber { get; set; }
        public int? GenerationMemberNumber_id { get; set; }
        public string MemberClassification_id { get; set; }
        public string MembershipInfo_id { get; set; }
        /// <summary>
        /// A plain string, so state checks compare text.
        /// </summary>
        public string CardState { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
