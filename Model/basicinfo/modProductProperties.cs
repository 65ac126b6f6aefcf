/*
 * Holds a product property with a name and remark, input stamps and an IsDeleted flag that is kept
 * as a string.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modProductProperties
    {
        public string PropertiesID { get; set; }
        public string PropertiesName { get; set; }
        public string PropertiesRemark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
