/*
 * Creates the named class and casts it to inproducts_model; a non-implementing class throws.
 */
namespace SYS.Factory.basicinfo
{
    public static class facproducts_model
    {
        public static SYS.Interface.basicinfo.inproducts_model CreateObject(string className)
        {
            return (SYS.Interface.basicinfo.inproducts_model)DataAccess.Create(className);
        }
    }
}
