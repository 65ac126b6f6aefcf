using System;

namespace SYS.Model.SysBase
{
    public class MRulePost
    {
    }
}
