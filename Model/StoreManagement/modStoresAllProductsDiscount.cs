/*
 * Holds one store-wide discount order. Every value member is nullable, so a member left unset
 * stays distinct from zero or a real date.
 */
using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Store-wide discount order (DisCount a rate, e.g. 0.9; OrderStatus 0 new, 1 audited, 2 stopped); also the list filter.</summary>
    public class modStoresAllProductsDiscount
    {
        public string StoresAllProductsDiscount_id { get; set; }
        public string TissueID { get; set; }
        public decimal? DisCount { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string OrderStatus { get; set; }
        /// <summary>
        /// Each person member pairs with the time after it: who entered, audited and stopped the
        /// order, and when.
        /// </summary>
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string Auditor { get; set; }
        public DateTime? AuditTime { get; set; }
        public string StopMan { get; set; }
        public DateTime? StopTime { get; set; }
    }
}
