using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Filter of today's promotion prices: the store and the day (today when empty).</summary>
    public class modStoresProductsPromotionPrice
    {
        public string TissueID { get; set; }
        public DateTime? PromotionDate { get; set; }
    }
}
