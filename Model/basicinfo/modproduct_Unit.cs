using System;

namespace SYS.Model.basicinfo
{
    public class modproduct_Unit
    {
    }
}
