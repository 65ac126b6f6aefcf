/*
 * Holds a manufacturer record: a code and name, then province, city, address and telephone. It has
 * manufacturers_lock and manufacturers_stop kept as strings, plus input stamps and IsDeleted.
 * Products and supplier links refer to it by manufacturers_id.
 */
using System;

namespace SYS.Model.basicinfo
{
    public class modmanufacturers
    {
        public string manufacturers_id { get; set; }
        public string manufacturers_code { get; set; }
        public string manufacturers_name { get; set; }
        public string manufacturers_province { get; set; }
        public string manufacturers_city { get; set; }
        public string manufacturers_address { get; set; }
        public string manufacturers_tel { get; set; }
        public string manufacturers_lock { get; set; }
        public string manufacturers_stop { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
        public string IsDeleted { get; set; }
    }
}
