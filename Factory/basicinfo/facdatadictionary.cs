/*
 * Creates the named class and casts it to idatadictionary; a non-implementing class throws.
 */
namespace SYS.Factory.basicinfo
{
    public static class facdatadictionary
    {
        public static SYS.Interface.basicinfo.idatadictionary CreateObject(string className)
        {
            return (SYS.Interface.basicinfo.idatadictionary)DataAccess.Create(className);
        }
    }
}
