/*
 * Creates the named class and casts it to incustomers; a non-implementing class throws.
 */
namespace SYS.Factory.basicinfo
{
    public static class faccustomers
    {
        public static SYS.Interface.basicinfo.incustomers CreateObject(string className)
        {
            return (SYS.Interface.basicinfo.incustomers)DataAccess.Create(className);
        }
    }
}
