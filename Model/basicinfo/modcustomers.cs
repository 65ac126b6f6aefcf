/*
 * Holds a customer record: a code and name, and links to a group and an area through
 * customersgroups_id and custareaID. It has province, city, address and telephone, a nullable
 * credit amount, and customers_lock and customers_stop kept as strings, with input stamps and
 * IsDeleted.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modcustomers
    {
        public string customers_id { get; set; }
        public string customers_code { get; set; }
        public string customers_name { get; set; }
        public string customersgroups_id { get; set; }
        public string custareaID { get; set; }
        public string customers_province { get; set; }
        public string customers_city { get; set; }
        public string customers_address { get; set; }
        public string customers_tel { get; set; }
        public decimal? customers_CreditMoney { get; set; }
        public string customers_lock { get; set; }
        public string customers_stop { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
