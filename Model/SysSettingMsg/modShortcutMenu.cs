/*
 * Links a user to a MenuID with a nullable shortcut order and records who added the link and when.
 */
using System;

namespace SYS.Model.SysSettingMsg
{
    public class modShortcutMenu
    {
        public string UserID { get; set; }
        public string MenuID { get; set; }
        public int? ShortcutOrder { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
