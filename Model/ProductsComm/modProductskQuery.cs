using System;

namespace SYS.Model.ProductsComm
{
    public class modProductskQuery
    {
    }
}
