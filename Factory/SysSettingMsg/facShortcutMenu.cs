/*
 * Returns a new instance of the named class, untyped.
 */
namespace SYS.Factory.SysSettingMsg
{
    public static class facShortcutMenu
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
