/*
 * Filter of duty shifts by operator, TissueID and a nullable BeginDate to EndDate range.
 */
using System;

namespace SYS.Model.StoreRetailManagement
{
    public class modPosOperOnDutyQuery
    {
        public string OperID { get; set; }
        public string TissueID { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
