/*
 * Holds one user's page and function pair and the function's caption, all kept as strings.
 */
using System;

namespace SYS.Model.SysPubvar
{
    public class MPageFunLimits
    {
        public string UserID { get; set; }
        public string PageName { get; set; }
        public string FunName { get; set; }
        public string FunCaption { get; set; }
    }
}
