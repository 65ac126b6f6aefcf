using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.StoreManagement;
using SYS.Model.ProductsComm;
using SYS.Model.StoreManagement;

namespace MySql.StoreManagement
{
    /// <summary>The day's promotion prices of products in a store, from audited promotion orders running that day.</summary>
    public class dacmyStoresProductsPriceControl : iStoresProductsPriceControl
    {
        /// <summary>The order's line value (col) that applies to product p.</summary>
        private static string Sub(string lines, string col, string match) =>
            "(select min(l." + col + ") from tbl_StoresProductsOnSale_" + lines + " l where l.StoresProductsOnSale_id=h.StoresProductsOnSale_id and " + match + ")";

        /// <summary>One row a running order and product: the store's retail price and the promotion price (a product price or retail price times the rate).</summary>
        public DataTable GetTheDayStoresProductsPromotionPriceDataList(modProductskQuery spProductsQuery, modStoresProductsPromotionPrice spPromotionPriceQuery)
        {
            string store = spPromotionPriceQuery?.TissueID ?? spProductsQuery?.TissueID;
            List<MySqlParameter> ps = new List<MySqlParameter> { MySQLHelper.P("@t", store),
                MySQLHelper.P("@day", (spPromotionPriceQuery?.PromotionDate ?? DateTime.Today).Date) };
            string sql = "select " + StoreOrder.Id("h.StoresProductsOnSale_id") + ", h.TissueID, h.OnSaleActiveType, h.BeginDate, h.EndDate, " + StoreOrder.Id("p.products_id") + ", p.products_encode, "
                + "p.products_name, p.products_Unit, " + StoreOrder.StorePrices + ", coalesce(" + Sub("Products", "OnSalePrice", "l.products_id=p.products_id")
                + ", round(coalesce(sp.retailPrice, p.products_retailPrice) * coalesce(" + Sub("Categories", "DisCount", "p.cargoclass_id like concat(l.cargoclass_id,'%')")
                + ", " + Sub("ProductBrand", "DisCount", "l.ProductBrand_id=p.ProductBrand_id") + ", " + Sub("MainSuppliers", "DisCount", "l.manufacturers_id=p.manufacturers_id")
                + "), 2)) PromotionPrice from tbl_StoresProductsOnSale h cross join tbl_products p left join tbl_StoresProductPrice sp on sp.TissueID=h.TissueID "
                + "and sp.products_id=p.products_id where h.OrderStatus='1' and @day between h.BeginDate and h.EndDate and (ifnull(@t,'')='' or h.TissueID=@t) and p.IsDeleted='0'";
            return MySQLHelper.Query(sql + StoreOrder.ProductFilter(spProductsQuery, ps) + " having PromotionPrice is not null order by p.products_id, h.BeginDate", ps.ToArray());
        }
    }
}
