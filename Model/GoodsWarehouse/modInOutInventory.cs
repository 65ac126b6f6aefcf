/*
 * Carries the header of an in/out inventory slip for one storage under a TissueID: a tag, a type
 * code and name, the source order id, agent, remark, operator and audit fields.
 */
using System;

namespace SYS.Model.GoodsWarehouse
{
    public class modInOutInventory
    {
        public string InOutInventory_id { get; set; }
        public string TissueID { get; set; }
        public string storage_id { get; set; }
        public string InOutInventoryTag { get; set; }
        public string InOutInventoryType { get; set; }
        public string InOutInventoryTypeName { get; set; }
        public string InOutInventoryOldOrderID { get; set; }
        public string InOutInventoryAgentMan { get; set; }
        public string InOutInventoryRemark { get; set; }
        public string InOutInventoryMan { get; set; }
        public DateTime? InOutInventoryTime { get; set; }
        public string InOutInventoryauditMan { get; set; }
        /// <summary>
        /// Holds its time as text, while InOutInventoryTime and InputTime are DateTime?.
        /// </summary>
        public string InOutInventoryauditTime { get; set; }
        public string InOutInventoryauditResult { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        /// <summary>
        /// A string flag, not a bool.
        /// </summary>
        public string IsDeleted { get; set; }
    }
}
