/*
 * Carries one stock-check batch for a storage under a TissueID: name, type, status and remark,
 * with three stamp pairs for register, enter and input.
 */
using System;

namespace SYS.Model.GoodsWarehouse
{
    public class modStorageCheckBatch
    {
        public string checkBatchID { get; set; }
        public string checkBatchName { get; set; }
        public string TissueID { get; set; }
        public string storage_id { get; set; }
        public string checkType { get; set; }
        public string checkStatus { get; set; }
        public string checkRemark { get; set; }
        public string RegisterMan { get; set; }
        public DateTime? RegisterTime { get; set; }
        public string EnterMan { get; set; }
        public DateTime? EnterTime { get; set; }
        /// <summary>
        /// Kept apart from TissueID, so the unit that entered the batch can differ from the batch's
        /// own.
        /// </summary>
        public string EnterTissueID { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
