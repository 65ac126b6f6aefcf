/*
 * Holds one menu entry with its ID, name, menuparentid, URL and a nullable sort order.
 */
using System;

namespace SYS.Model.SysPubvar
{
    public class MFuntionMenu
    {
        public string MenuID { get; set; }
        public string MenuName { get; set; }
        public string menuparentid { get; set; }
        public string MenuUrl { get; set; }
        public int? MenuOrder { get; set; }
    }
}
