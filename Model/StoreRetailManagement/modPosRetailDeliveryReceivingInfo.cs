/*
 * Keyed by PosRetailMainOrder_id, it holds the receiver's name, phone and address, a nullable
 * DeliveryTime and a remark.
 */
using System;

namespace SYS.Model.StoreRetailManagement
{
    /// <summary>Where a sale is delivered to.</summary>
    public class modPosRetailDeliveryReceivingInfo
    {
        public string PosRetailMainOrder_id { get; set; }
        public string ReceivingName { get; set; }
        public string ReceivingTel { get; set; }
        public string ReceivingAddress { get; set; }
        public DateTime? DeliveryTime { get; set; }
        public string Remark { get; set; }
    }
}
