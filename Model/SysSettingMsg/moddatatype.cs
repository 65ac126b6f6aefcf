/*
 * Holds one data type keyed by dataTypeNo, the code that dictionary entries and system parameters
 * also carry.
 */
using System;

namespace SYS.Model.SysSettingMsg
{
    public class moddatatype
    {
        public string dataTypeNo { get; set; }
        public string dataTypeName { get; set; }
        public string dataTypeRemark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
