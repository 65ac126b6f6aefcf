/*
 * Holds an inventory in/out type keyed by a nullable integer, with an InventoryTag, a code, a name
 * and a remark, plus input stamps and a string IsDeleted.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modInOutInventoryType
    {
        public int? InventoryType_id { get; set; }
        public string InventoryTag { get; set; }
        public string InventoryTypeCode { get; set; }
        public string InventoryTypeName { get; set; }
        public string InventoryTypeRemark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
