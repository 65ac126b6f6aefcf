/*
 * Holds the header of a retail price adjustment for a TissueID, keyed by a nullable int. It has a
 * string AadjustStatus and keeps its audit and input stamps apart.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modProductRetailStoresAadjust
    {
        public int? ProductRetailStoresAadjust_id { get; set; }
        public string TissueID { get; set; }
        public string AadjustStatus { get; set; }
        public string AadjustRemark { get; set; }
        public string Auditor { get; set; }
        public DateTime? AuditTime { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
