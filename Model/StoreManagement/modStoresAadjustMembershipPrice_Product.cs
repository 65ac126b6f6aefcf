using System;

namespace SYS.Model.StoreManagement
{
    public class modStoresAadjustMembershipPrice_Product
    {
    }
}
