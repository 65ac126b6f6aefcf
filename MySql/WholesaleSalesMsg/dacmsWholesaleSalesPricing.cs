using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.WholesaleSalesMsg;
using SYS.Model.ProductsComm;
using SYS.Model.WholesaleSalesMsg;

namespace MySql.WholesaleSalesMsg
{
    /// <summary>
    /// Wholesale price sheets on MariaDB (the class name is the one src/ asks for). An audited sheet's prices are the
    /// wholesale prices of its month that the order pickers offer.
    /// </summary>
    public class dacmsWholesaleSalesPricing : iWholesaleSalesPricing
    {
        private static readonly WholesaleDoc Doc = WholesaleDoc.Pricing;

        public DataTable GetWholesaleSalesPricingProductsDataList(modProductskQuery spProductsQuery)
        {
            return WholesaleDoc.Picker(spProductsQuery, null);
        }

        public DataTable GetModifyAuditWholesaleSalesPricingProductsDataList(string spWholesaleSalesPricing_id, string OperTissueID)
        {
            return Doc.Lines(spWholesaleSalesPricing_id, OperTissueID);
        }

        /// <summary>Creates the sheet or replaces an unaudited one's lines; spTag is kept as PricingTag. "90" saved, "0" failed.</summary>
        public string ModifySaveWholesaleSalesPricingPrice(modWholesaleSalesPricing spModPricing, IList<modWholesaleSalesPricing_Products> spProductList, string spTag)
        {
            spModPricing.PricingTag = spTag ?? spModPricing.PricingTag;
            return Doc.Save(spModPricing, spProductList, null, "90");
        }

        public string AuditWholesaleSalesPricingProductsDataList(modWholesaleSalesPricing spModPricing)
        {
            return Doc.Audit(spModPricing);
        }

        /// <summary>"90" deleted, "0" (missing or audited).</summary>
        public string DeleteSaveWholesaleSalesPricingProducts(string spWholesaleSalesPricing_id)
        {
            return Doc.Delete(spWholesaleSalesPricing_id, "90");
        }

        public DataTable GetWholesaleSalesPricingDataList(modWholesaleSalesPricingQuery spmodQuery)
        {
            return Doc.List(spmodQuery);
        }

        public DataTable GetWholesaleSalesPricing_ProductListDataList(string spWholesaleSalesPricing_id, string OperTissueID)
        {
            return Doc.Lines(spWholesaleSalesPricing_id, OperTissueID);
        }

        /// <summary>The prices of audited sheets, newest first, filtered by sheet and product.</summary>
        public DataTable GetWholesaleSalesPricing_ProductHistoryPriceDataList(modWholesaleSalesPricingQuery spmodQuery, modProductskQuery spProductsQuery)
        {
            List<MySqlParameter> ps = new List<MySqlParameter>();
            string where = WholesaleDoc.ProductWhere(spProductsQuery, ps) + Doc.HeadWhere(spmodQuery, ps);
            return MySQLHelper.Query("select l.*, h.PriceMonth, h.TissueID, h.Auditor, h.AuditTime, " + WholesaleDoc.ProductCols
                + " from tbl_WholesaleSalesPricing_Products l join tbl_WholesaleSalesPricing h on h.WholesaleSalesPricing_id=l.WholesaleSalesPricing_id"
                + " join tbl_products p on p.products_id=l.products_id" + where + " and h.OrderStatus='1' order by h.AuditTime desc, l.products_id", ps.ToArray());
        }
    }
}
