/*
 * Carries one system parameter. dacmstsysconfigData.Update reads only SconId and sconValue from
 * it, so the other members have no effect there.
 */
using System;

namespace SYS.Model.setting
{
    /// <summary>
    /// 系统参数 (tbl_tsysconfig)
    /// </summary>
    public class modtsysconfig
    {
        public int? SconId { get; set; }
        public int? sconNO { get; set; }
        public string sconName { get; set; }
        public string sconValue { get; set; }
        public string dataTypeNo { get; set; }
        public string sconRemark { get; set; }
    }
}
