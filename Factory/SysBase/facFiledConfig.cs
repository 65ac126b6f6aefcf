/*
 * Creates the named class via DataAccess.Create and casts it to iFiledConfig, which throws if it
 * is not implemented.
 */
namespace SYS.Factory.SysBase
{
    public static class facFiledConfig
    {
        public static SYS.Interface.SysBase.iFiledConfig CreateObject(string className)
        {
            return (SYS.Interface.SysBase.iFiledConfig)DataAccess.Create(className);
        }
    }
}
