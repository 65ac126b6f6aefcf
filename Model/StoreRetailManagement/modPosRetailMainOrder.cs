/*
 * Carries a retail sale header: store, storage, duty shift and member, with three money amounts
 * and a status string.
 */
using System;

namespace SYS.Model.StoreRetailManagement
{
    /// <summary>A retail sale (header); OrderStatus 1 once saved at the counter.</summary>
    public class modPosRetailMainOrder
    {
        public string PosRetailMainOrder_id { get; set; }
        public string TissueID { get; set; }
        public string storage_id { get; set; }
        public string PosOperOnDuty_id { get; set; }
        /// <summary>
        /// A plain string, so a sale without a member can leave it null.
        /// </summary>
        public string MembershipInfo_id { get; set; }
        /// <summary>
        /// OrderMoney, DisCountMoney and RealMoney are three separate nullable decimals; this class
        /// computes none of them from the others.
        /// </summary>
        public decimal? OrderMoney { get; set; }
        public decimal? DisCountMoney { get; set; }
        public decimal? RealMoney { get; set; }
        public string OrderStatus { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
