/*
 * Creates the named class and casts it to incustomersgroups; a non-implementing class throws.
 */
namespace SYS.Factory.basicinfo
{
    public static class faccustomersgroups
    {
        public static SYS.Interface.basicinfo.incustomersgroups CreateObject(string className)
        {
            return (SYS.Interface.basicinfo.incustomersgroups)DataAccess.Create(className);
        }
    }
}
