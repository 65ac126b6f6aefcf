using System;

namespace SYS.Model.SysSettingMsg
{
    public class modShortcutMenu
    {
    }
}
