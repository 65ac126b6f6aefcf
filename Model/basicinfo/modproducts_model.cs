using System;

namespace SYS.Model.basicinfo
{
    public class modproducts_model
    {
    }
}
