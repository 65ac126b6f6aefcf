/*
 * Holds one value and name pair scoped by language and table name, numbered by a nullable dataNo,
 * with a remark.
 */
using System;

namespace SYS.Model.SysPubvar
{
    public class moddatafunctionstatus
    {
        public int? dataNo { get; set; }
        public string dataLanguage { get; set; }
        public string dataTableName { get; set; }
        public string dataValue { get; set; }
        public string dataName { get; set; }
        public string dataRemark { get; set; }
    }
}
