/*
 * Holds a cargo class with a cargoclass_parentid link to another class and a CategoriesID. It also
 * has a remark, input stamps and a string IsDeleted.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modcargoclass
    {
        public string cargoclass_id { get; set; }
        public string CategoriesID { get; set; }
        public string cargoclass_name { get; set; }
        public string cargoclass_parentid { get; set; }
        public string cargoclass_remark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
