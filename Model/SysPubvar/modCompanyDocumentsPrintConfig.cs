/*
 * Holds one print layout row; PrintConfig_id is nullable, so the key can stay unset.
 */
using System;

namespace SYS.Model.SysPubvar
{
    /// <summary>The print layout of a document table (tbl_CompanyDocumentsPrintConfig).</summary>
    public class modCompanyDocumentsPrintConfig
    {
        public int? PrintConfig_id { get; set; }
        /// <summary>
        /// Names the document table this layout belongs to.
        /// </summary>
        public string DocumentsTableName { get; set; }
        public string PrintTitle { get; set; }
        public string PrintStyle { get; set; }
        public string PrintRemark { get; set; }
    }
}
