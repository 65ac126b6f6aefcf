/*
 * Holds a user's saved ShowFieldList for a FunFieldName key, which is a comma list of field names,
 * plus who saved it and when.
 */
using System;

namespace SYS.Model.SysBase
{
    public class modSysuserFiledLimits
    {
        public string UserID { get; set; }
        public string FunFieldName { get; set; }
        public string ShowFieldList { get; set; }
        public string Inputer { get; set; }
        public DateTime? InputTime { get; set; }
    }
}
