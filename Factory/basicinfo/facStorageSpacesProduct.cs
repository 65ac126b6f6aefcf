/*
 * Creates the named class via DataAccess.Create and casts it to inStorageSpacesProduct, which
 * throws if it is not implemented.
 */
namespace SYS.Factory.basicinfo
{
    public static class facStorageSpacesProduct
    {
        public static SYS.Interface.basicinfo.inStorageSpacesProduct CreateObject(string className)
        {
            return (SYS.Interface.basicinfo.inStorageSpacesProduct)DataAccess.Create(className);
        }
    }
}
