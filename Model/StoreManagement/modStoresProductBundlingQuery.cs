/*
 * Filters bundles by code, name, TissueID and OrderStatus, all strings, with no date bounds.
 */
using System;

namespace SYS.Model.StoreManagement
{
    /// <summary>Bundle list filter.</summary>
    public class modStoresProductBundlingQuery
    {
        public string BundlingCode { get; set; }
        public string BundlingName { get; set; }
        public string TissueID { get; set; }
        public string OrderStatus { get; set; }
    }
}
