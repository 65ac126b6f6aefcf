/*
 * Carries the same six members as the setting namespace's modtsysconfig. It uses nullable ints, so
 * an unset SconId or sconNO stays null rather than becoming zero.
 */
using System;

namespace SYS.Model.SysPubvar
{
    /// <summary>A system parameter (tbl_tsysconfig).</summary>
    public class ModTsysconfig
    {
        public int? SconId { get; set; }
        public int? sconNO { get; set; }
        public string sconName { get; set; }
        public string sconValue { get; set; }
        public string dataTypeNo { get; set; }
        public string sconRemark { get; set; }
    }
}
