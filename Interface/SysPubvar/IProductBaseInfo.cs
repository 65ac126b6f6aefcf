/*
 * Declares lookups over product reference data: storages, manufacturers, cargo classes, brands,
 * rates, properties, units, areas, users, currency and storage areas and spaces. Every member is a
 * Get. Most return a DataTable, and three return a string: the cargo-class select HTML and the two
 * discount lookups. Few members take filters.
 */
using System.Collections.Generic;
using System;
using SYS.Cmn;
using System.Data;
using SYS.Model.SysPubvar;

namespace SYS.Interface.SysPubvar
{
    /// <summary>
    /// Data access used by SYS.Bll.SysPubvar.bllProductBaseInfo.
    /// </summary>
    public interface IProductBaseInfo
    {
        DataTable GetStorageDataList();
        DataTable GetManufacturersDataList();
        DataTable GetCargoclassDataList();
        /// <summary>
        /// Unlike the list methods, this one returns a string built for Bind_ID rather than a
        /// table.
        /// </summary>
        string GetCargoclassSelectHtml(string Bind_ID);
        DataTable GetProductBrandDataList();
        DataTable GetRateDataList();
        DataTable GetProductPropertiesDataList();
        DataTable GetUnitDataList();
        DataTable GetProductDataList(MProductsQuery spMProductsQuery);
        DataTable GetProductPropertiesDataListTree();
        DataTable GetRateDataListTree();
        /// <summary>
        /// Filters with three separate strings instead of a query object.
        /// </summary>
        DataTable GetManufacturersDataListTree(string M_name, string Q_Mname, string Q_Tag);
        DataTable Getarea();
        DataTable GetUser();
        DataTable GetUser_City(string City_Name);
        DataTable GetInitialization(string id);
        string GetDiscountStoresinfo(string storesID);
        string GetDiscountCustomers(string customers_id);
        /// <summary>
        /// whereSql is passed as a string condition rather than as typed fields.
        /// </summary>
        DataTable GetCurrency(string whereSql);
        /// <summary>
        /// Uses the same MProductsQuery as GetProductDataList, with spSelectID as an extra
        /// selector.
        /// </summary>
        DataTable GetProductsPriceSelectList(MProductsQuery spMProductsQuery, string spSelectID);
        DataTable GetStorageAreaDataTable();
        DataTable GetStorageSpacesDataTable();
    }
}
