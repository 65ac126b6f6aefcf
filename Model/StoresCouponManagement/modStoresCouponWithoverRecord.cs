using System;

namespace SYS.Model.StoresCouponManagement
{
    public class modStoresCouponWithoverRecord
    {
    }
}
