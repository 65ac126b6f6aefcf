/*
 * Holds a unit of measure with a name and remark, input stamps and an IsDeleted flag that is kept
 * as a string.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modnumunit
    {
        public string numunit_id { get; set; }
        public string numunit_name { get; set; }
        public string numunit_remark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
