/*
 * Declares retail-store price adjustment data access. Products are picked through
 * modProductskQuery. Add and update take the adjustment header with its
 * modProductRetailStoresAadjust_Product lines, while audit and delete take only the header; all
 * four return an int. The remaining reads return DataTables, and the history read combines an
 * adjustment query with a product query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Interface;
using SYS.Interface.basicinfo;
using SYS.Model;
using SYS.Model.basicinfo;
using SYS.Model.ProductsComm;
using SYS.Model.SysPubvar;

namespace SYS.Interface.basicinfo
{
    /// <summary>
    /// Data access used by SYS.Bll.basicinfo.bllProductRetailStores.
    /// </summary>
    public interface iProductRetailStores
    {
        DataTable GetProducts_List(modProductskQuery spProductsQuery);
        /// <summary>
        /// Writes the header together with its product line list.
        /// </summary>
        int Add(modProductRetailStoresAadjust model, List < modProductRetailStoresAadjust_Product> modelNodeList);
        DataTable GetList(modProductRetailStoresAadjust model);
        int Update(modProductRetailStoresAadjust model, List<modProductRetailStoresAadjust_Product> modelNodeList);
        /// <summary>
        /// Audit takes only the header, not the product lines.
        /// </summary>
        int Audit(modProductRetailStoresAadjust model);
        int Delete(modProductRetailStoresAadjust model);
        DataTable GetBatchInfoList(modProductRetailStoresAadjust model);
        DataTable GetQueryProductList(modProductskQuery spProductsQuery);
        DataTable GetStoresAadjust_ProductHistoryPriceQuery(modProductRetailStoresAadjust spmodQuery, modProductskQuery spProductsQuery);
    }
}
