/*
 * One price-control read that takes both a product query and a modStoresProductsPromotionPrice
 * filter and returns a DataTable.
 */
using System.Collections.Generic;
using System;
using System.Data;
using SYS.Interface.StoreManagement;
using SYS.Model.StoreManagement;
using SYS.Model.ProductsComm;
using SYS.Cmn;

namespace SYS.Interface.StoreManagement
{
    /// <summary>
    /// Data access used by SYS.Bll.StoreManagement.bllStoresProductsPriceControl.
    /// </summary>
    public interface iStoresProductsPriceControl
    {
        DataTable GetTheDayStoresProductsPromotionPriceDataList(modProductskQuery spProductsQuery, modStoresProductsPromotionPrice spPromotionPriceQuery);
    }
}
