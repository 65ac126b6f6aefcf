using System;

namespace SYS.Model.SysPubvar
{
    /// <summary>A column caption of a layout key (tbl_FiledConfig).</summary>
    public class MLanguage
    {
        public string FunFieldName { get; set; }
        public string FieldName { get; set; }
        public string FieldCaption { get; set; }
        public int? FieldWidth { get; set; }
        public int? FieldOrder { get; set; }
    }
}
