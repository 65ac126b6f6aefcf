using System;

namespace SYS.Model.StoreManagement
{
    public class modStoresProductBundling
    {
    }
}
