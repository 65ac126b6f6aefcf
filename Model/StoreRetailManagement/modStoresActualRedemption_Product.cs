using System;

namespace SYS.Model.StoreRetailManagement
{
    public class modStoresActualRedemption_Product
    {
    }
}
