using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Issue ReleaseNumber unissued codes of a batch against a retail sale.</summary>
    public class modStoresCouponRelease
    {
        public string PosRetailMainOrder_id { get; set; }
        public string StoresCouponBathCreate_id { get; set; }
        public int? ReleaseNumber { get; set; }
        public string Inputer { get; set; }
    }
}
