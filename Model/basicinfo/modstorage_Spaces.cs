/*
 * Holds one space inside a storage, linked by storage_id. It has a code, name and remark, input
 * stamps and a string IsDeleted.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modstorage_Spaces
    {
        public string storageSpaces_ID { get; set; }
        public string storageSpacesCode { get; set; }
        public string storageSpacesName { get; set; }
        public string storage_id { get; set; }
        public string storageSpacesRemark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
