/*
 * Holds a customer area with a custareaParentID link to another area. It has content and remark
 * text, input stamps and a string IsDeleted.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modcustomersarea
    {
        public string custareaID { get; set; }
        public string custareaName { get; set; }
        public string custareaParentID { get; set; }
        public string custareaContent { get; set; }
        public string custareaRemark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
