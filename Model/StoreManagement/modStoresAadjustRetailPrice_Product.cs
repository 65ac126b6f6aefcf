using System;

namespace SYS.Model.StoreManagement
{
    public class modStoresAadjustRetailPrice_Product
    {
    }
}
