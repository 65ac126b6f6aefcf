/*
 * One configuration entry: a nullable int id and sconNO, a name, the value as a string, and its
 * dataTypeNo and remark.
 */
using System;

namespace SYS.Model.SysBase
{
    public class ModeTsysconfig
    {
        public int? SconId { get; set; }
        public int? sconNO { get; set; }
        public string sconName { get; set; }
        public string sconValue { get; set; }
        public string dataTypeNo { get; set; }
        public string sconRemark { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
