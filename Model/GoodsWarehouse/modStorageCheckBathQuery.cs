/*
 * Filter of check batches, with the batch id, TissueID, storage_id, checkType and checkStatus as
 * strings.
 */
using System;

namespace SYS.Model.GoodsWarehouse
{
    public class modStorageCheckBathQuery
    {
        public string checkBatchID { get; set; }
        public string TissueID { get; set; }
        public string storage_id { get; set; }
        public string checkType { get; set; }
        public string checkStatus { get; set; }
    }
}
