/*
 * Holds a storage under a TissueID with a code, name, storage_man, address and remark, plus input
 * stamps and a string IsDeleted. Storage spaces refer to it by storage_id.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modstorage
    {
        public string storage_id { get; set; }
        public string storage_code { get; set; }
        public string storage_name { get; set; }
        public string TissueID { get; set; }
        public string storage_man { get; set; }
        public string storage_address { get; set; }
        public string storage_remark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
