/*
 * Holds a customer group keyed by a nullable integer, with a name, a remark, input stamps and a
 * string IsDeleted.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modcustomersgroups
    {
        public int? customers_groups_id { get; set; }
        public string customers_groups_name { get; set; }
        public string customers_groups_remark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
