/*
 * Holds one field layout row under a FunFieldName key: the column name, its caption, and a
 * nullable width and order.
 */
using System;

namespace SYS.Model.SysBase
{
    public class modFiledConfig
    {
        public string UserID { get; set; }
        public string FunFieldName { get; set; }
        public string FieldName { get; set; }
        public string FieldCaption { get; set; }
        public int? FieldWidth { get; set; }
        public int? FieldOrder { get; set; }
    }
}
