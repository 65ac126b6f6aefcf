/*
 * Holds a tissue agency's storage allocation header. It has the storage and the outgoing storage,
 * a status, a remark, and input and audit records. It has no confirmation fields.
 */
using System;

namespace SYS.Model.DistributionManage
{
    public class ModelTissueAgencyStorageAllocation
    {
        public string Allocation_id { get; set; }
        public string TissueID { get; set; }
        public string storage_id { get; set; }
        public string outStorage_id { get; set; }
        public string Status { get; set; }
        public string Allocation_remark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string Auditor { get; set; }
        public DateTime? AuditTime { get; set; }
    }
}
