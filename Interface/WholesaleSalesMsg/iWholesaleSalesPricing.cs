/*
 * Declares the wholesale pricing contract. Products are chosen through a product query. One method
 * saves the pricing header with its product list, guided by spTag, and there are audit and delete
 * methods. Reads return DataTables of pricing documents, their product lines, and price history.
 * The writes return strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn;
using SYS.Model;
using SYS.Interface.WholesaleSalesMsg;
using SYS.Model.ProductsComm;
using SYS.Model.WholesaleSalesMsg;

namespace SYS.Interface.WholesaleSalesMsg
{
    /// <summary>
    /// Data access used by SYS.Bll.WholesaleSalesMsg.bllWholesaleSalesPricing.
    /// </summary>
    public interface iWholesaleSalesPricing
    {
        DataTable GetWholesaleSalesPricingProductsDataList(modProductskQuery spProductsQuery);
        DataTable GetModifyAuditWholesaleSalesPricingProductsDataList(string spWholesaleSalesPricing_id, string OperTissueID);
        /// <summary>
        /// Saves the header and the product list in one call, with spTag passed as a plain string
        /// alongside them.
        /// </summary>
        string ModifySaveWholesaleSalesPricingPrice(modWholesaleSalesPricing spModPricing, IList<modWholesaleSalesPricing_Products> spProductList, string spTag);
        string AuditWholesaleSalesPricingProductsDataList(modWholesaleSalesPricing spModPricing);
        string DeleteSaveWholesaleSalesPricingProducts(string spWholesaleSalesPricing_id);
        /// <summary>
        /// Lists pricing documents through a modWholesaleSalesPricingQuery rather than a product
        /// query.
        /// </summary>
        DataTable GetWholesaleSalesPricingDataList(modWholesaleSalesPricingQuery spmodQuery);
        DataTable GetWholesaleSalesPricing_ProductListDataList(string spWholesaleSalesPricing_id, string OperTissueID);
        /// <summary>
        /// Takes both a pricing query and a product query to read past prices.
        /// </summary>
        DataTable GetWholesaleSalesPricing_ProductHistoryPriceDataList(modWholesaleSalesPricingQuery spmodQuery, modProductskQuery spProductsQuery);
    }
}
