using System;

namespace SYS.Model.StoreRetailManagement
{
    public class modPosRetailDeliveryReceivingInfo
    {
    }
}
