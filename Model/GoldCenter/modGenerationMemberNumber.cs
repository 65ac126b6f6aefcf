/*
 * Carries one card-number generation record: the card model and classification, plus NumberLength,
 * StartNumber and CardCount as nullable ints, and who entered it and when.
 */
using System;

namespace SYS.Model.GoldCenter
{
    public class modGenerationMemberNumber
    {
        public int? GenerationMemberNumber_id { get; set; }
        public string MemberCardmodel { get; set; }
        public string MemberClassification_id { get; set; }
        public int? NumberLength { get; set; }
        public int? StartNumber { get; set; }
        public int? CardCount { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
