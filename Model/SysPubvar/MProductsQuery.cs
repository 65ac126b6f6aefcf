using System;
using SYS.Model.ProductsComm;

namespace SYS.Model.SysPubvar
{
    /// <summary>The product filter of the product selection and price lists.</summary>
    public class MProductsQuery : modProductskQuery
    {
    }
}
