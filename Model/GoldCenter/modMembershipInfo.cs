/*
 * Carries one member record: card number, name, classification, phone, the owning TissueID and a
 * nullable MemberIntegral decimal.
 */
using System;

namespace SYS.Model.GoldCenter
{
    public class modMembershipInfo
    {
        public string MembershipInfo_id { get; set; }
        public string MemberCardNumber { get; set; }
        public string MemberName { get; set; }
        public string MemberClassification_id { get; set; }
        public string MemberTel { get; set; }
        public string TissueID { get; set; }
        public decimal? MemberIntegral { get; set; }
        public string MemberState { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        /// <summary>
        /// A string flag, not a bool, so it is compared as text.
        /// </summary>
        public string IsDeleted { get; set; }
    }
}
