/*
 * Creates the named class via DataAccess.Create and casts it to idatafunctionstatus; a
 * non-implementing class throws.
 */
namespace SYS.Factory.basicinfo
{
    public static class facdatafunctionstatus
    {
        public static SYS.Interface.basicinfo.idatafunctionstatus CreateObject(string className)
        {
            return (SYS.Interface.basicinfo.idatafunctionstatus)DataAccess.Create(className);
        }
    }
}
