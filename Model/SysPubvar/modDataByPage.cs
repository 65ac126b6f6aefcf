/*
 * Holds paging figures as non-nullable ints, so any value left unset reads as zero.
 */
using System;

namespace SYS.Model.SysPubvar
{
    public class modDataByPage
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int RecordCount { get; set; }
        public int PageCount { get; set; }
    }
}
