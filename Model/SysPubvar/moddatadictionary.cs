/*
 * Holds one dictionary entry grouped by dataTypeNo. It has a value, a display name, a remark,
 * input stamps and an IsDeleted flag that is kept as a string.
 */
using System;

namespace SYS.Model.SysPubvar
{
    public class moddatadictionary
    {
        public int? dataID { get; set; }
        public string dataTypeNo { get; set; }
        public string dataValue { get; set; }
        public string dataName { get; set; }
        public string dataRemark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
