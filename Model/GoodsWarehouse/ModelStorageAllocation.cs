/*
 * Carries the header of a transfer between two storages, OutStorage_id and InStorage_id, under a
 * TissueID, with a status string, a remark, and separate entry and audit stamps.
 */
using System;

namespace SYS.Model.GoodsWarehouse
{
    public class ModelStorageAllocation
    {
        public string allocation_id { get; set; }
        public string TissueID { get; set; }
        public string OutStorage_id { get; set; }
        public string InStorage_id { get; set; }
        public string allocation_Status { get; set; }
        public string allocation_Remark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string AuditMan { get; set; }
        public DateTime? AuditTime { get; set; }
    }
}
