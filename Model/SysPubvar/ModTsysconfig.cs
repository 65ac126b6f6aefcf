using System;

namespace SYS.Model.SysPubvar
{
    public class ModTsysconfig
    {
    }
}
