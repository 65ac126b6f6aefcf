/*
 * Carries the header of a promotion order for a TissueID and period; its rows sit in the
 * _Products, _Categories, _ProductBrand and _MainSuppliers classes under the same
 * StoresProductsOnSale_id.
 */
using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Promotion order of a store for a period; OnSaleActiveType 042001 product, 042002 category, 042003 brand, 042004 main supplier.</summary>
    public class modStoresProductsOnSale
    {
        public string StoresProductsOnSale_id { get; set; }
        public string TissueID { get; set; }
        /// <summary>
        /// A string code, so the 042001 to 042004 values compare as text with their leading zeros
        /// kept.
        /// </summary>
        public string OnSaleActiveType { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string OrderStatus { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string Auditor { get; set; }
        public DateTime? AuditTime { get; set; }
        public string StopMan { get; set; }
        public DateTime? StopTime { get; set; }
    }
}
