using System;

namespace SYS.Model.basicinfo
{
    public class modmanufacturers
    {
    }
}
