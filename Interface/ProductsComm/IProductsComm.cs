/*
 * Shared product lookups: both take a modProductskQuery filter and return a DataTable, one for
 * general product lists and one for stock orders.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Cmn;

namespace SYS.Interface.ProductsComm
{
    /// <summary>
    /// Data access used by SYS.Bll.ProductsComm.BLLProductsComm.
    /// </summary>
    public interface IProductsComm
    {
        DataTable GetProductsList(SYS.Model.ProductsComm.modProductskQuery modPQuery);
        DataTable GetStockOrderProductsList(SYS.Model.ProductsComm.modProductskQuery modProductsQuery);
    }
}
