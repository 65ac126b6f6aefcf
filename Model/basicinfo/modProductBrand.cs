/*
 * Holds a product brand with a name and remark, input stamps and a string IsDeleted. Products and
 * customer discounts refer to it by ProductBrand_id.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modProductBrand
    {
        public string ProductBrand_id { get; set; }
        public string ProductBrand_name { get; set; }
        public string ProductBrand_remark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
