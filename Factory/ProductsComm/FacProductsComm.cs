/*
 * Returns a new instance of the named class, as object.
 */
namespace SYS.Factory.ProductsComm
{
    public static class FacProductsComm
    {
        public static object CreateObject(string className)
        {
            return DataAccess.Create(className);
        }
    }
}
