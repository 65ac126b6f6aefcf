/*
 * Audit result for one product of a check batch: status, auditor and remark, all strings, with no
 * time.
 */
using System;

namespace SYS.Model.GoodsWarehouse
{
    public class modStorageCheckProductAudit
    {
        public string checkBatchID { get; set; }
        public string products_id { get; set; }
        public string AuditStatus { get; set; }
        public string AuditMan { get; set; }
        public string AuditRemark { get; set; }
    }
}
