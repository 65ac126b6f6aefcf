/*
 * Store promotion data access for four sale scopes: products, categories, product brands and main
 * suppliers. Each scope has a query returning a DataTable and an add-or-modify save that takes the
 * shared modStoresProductsOnSale header, a list of that scope's line models and a spTag. Audit and
 * stop act on the header alone. Delete and the all-type detail read take the promotion id together
 * with spOnSaleActiveType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Model.ProductsComm;
using SYS.Model.StoreManagement;

namespace SYS.Interface.StoreManagement
{
    /// <summary>
    /// Data access used by SYS.Bll.StoreManagement.bllStoresProductsOnSale.
    /// </summary>
    public interface iStoresProductsOnSale
    {
        DataTable GetStoresProductsOnSaleProductsDataList(modProductskQuery spProductsQuery);
        /// <summary>
        /// The id arrives as a String together with OperTissueID and spOnSaleActiveType rather than
        /// as a header model.
        /// </summary>
        DataTable GetModifyAuditStoresProductsOnSaleDataList(String StoresProductsOnSale_id, String OperTissueID, string spOnSaleActiveType);
        string AddModifySaveStoresProductsOnSale_Products(modStoresProductsOnSale spOnSaleOrder, IList<modStoresProductsOnSale_Products> spProductList, string spTag);
        DataTable GetStoresProductsOnSaleDataList(modStoresProductsOnSale spOrderQuery);
        /// <summary>
        /// The category, brand and supplier queries share modStoresProductsOnSale_EditQuery as
        /// their filter, while the product query uses modProductskQuery.
        /// </summary>
        DataTable GetStoresProductsOnSale_CategoriesDataList(modStoresProductsOnSale_EditQuery spCategoriesQuery);
        string AddModifySaveStoresProductsOnSale_Categories(modStoresProductsOnSale spOnSaleOrder, IList<modStoresProductsOnSale_Categories> spCategoriesList, string spTag);
        DataTable GetStoresProductsOnSale_ProductBrandDataList(modStoresProductsOnSale_EditQuery spBrandQuery);
        string AddModifySaveStoresProductsOnSale_ProductBrand(modStoresProductsOnSale spOnSaleOrder, IList<modStoresProductsOnSale_ProductBrand> spProductBrandList, string spTag);
        DataTable GetStoresProductsOnSale_MainSuppliersDataList(modStoresProductsOnSale_EditQuery spMainSuppliersQuery);
        string AddModifySaveStoresProductsOnSale_MainSuppliers(modStoresProductsOnSale spOnSaleOrder, IList<modStoresProductsOnSale_MainSuppliers> spMainSuppliersList, string spTag);
        string AuditSaveStoresProductsOnSale(modStoresProductsOnSale spOnSaleOrder);
        string DeleteSaveStoresProductsOnSaleDataList(string spStoresProductsOnSale_id, string spOnSaleActiveType);
        string StopSaveStoresProductsOnSale(modStoresProductsOnSale spOnSaleOrder);
        DataTable GetStoresProductsOnSale_AllTypeDetailDataList(string spStoresProductsOnSale_id, string spOnSaleActiveType, string OperTissueID);
    }
}
