/*
 * A bundle has no header row: every row of tbl_StoresProductBundling with the same BundlingCode
 * belongs to it and carries the bundle's status. A save replaces all rows of the code in one
 * transaction and can audit them in the same step. The show list folds the rows back into one line
 * a bundle by grouping.
 */
using System.Collections.Generic;
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.StoreManagement;
using SYS.Model.ProductsComm;
using SYS.Model.StoreManagement;

namespace MySql.StoreManagement
{
    /// <summary>Product bundles: the rows of one BundlingCode, each a product with its number and bundle price.</summary>
    public class dacmyStoresProductBundling : iStoresProductBundling
    {
        private const string T = "tbl_StoresProductBundling", K = "BundlingCode";

        public DataTable GetStoresProductBundling_ProductDataList(modProductskQuery spProductsQuery) => StoreOrder.Products(spProductsQuery);

        public DataTable GetModifyAuditStoresProductBundling_ProductDataList(string spBundlingCode) =>
            MySQLHelper.Query("select b.*, p.products_encode, p.products_name, p.products_Unit, " + StoreOrder.StorePrices + " from " + T
                + " b join tbl_products p on p.products_id=b.products_id left join tbl_StoresProductPrice sp on sp.TissueID=b.TissueID and "
                + "sp.products_id=b.products_id where b.BundlingCode=@c order by b.StoresProductBundling_id", MySQLHelper.P("@c", spBundlingCode));

        /// <summary>Writes the bundle anew while it is new; spTag "10" audits it as well. The bundling code, or "0" once audited.</summary>
        public string AddAndModifyStoresProductBundling(IList<modStoresProductBundling> spProductBundlingList, string spTag)
        {
            // A null or empty list has no first row to take the code from, so the answer is "0".
            if (spProductBundlingList == null || spProductBundlingList.Count == 0) return "0";
            modStoresProductBundling head = spProductBundlingList[0];
            // The first row's code decides the bundle; an empty code makes a new "PB" code, which
            // every row then receives.
            string code = string.IsNullOrEmpty(head.BundlingCode) ? StoreOrder.NewId("PB") : head.BundlingCode;
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // Any row of the code whose status is not "0" blocks the save, so a bundle that
                // has moved on is never rewritten.
                if (s.Scalar("select 1 from " + T + " where BundlingCode=@c and OrderStatus<>'0' limit 1", MySQLHelper.P("@c", code)) != null) return "0";
                // All old rows of the code go first, so products dropped from the list disappear
                // and no product is stored twice.
                s.Execute("delete from " + T + " where BundlingCode=@c", MySQLHelper.P("@c", code));
                foreach (modStoresProductBundling row in spProductBundlingList)
                {
                    row.BundlingCode = code;
                    row.OrderStatus = "0";
                    s.Insert(T, row);
                }
                // Auditing moves the rows from "0" to "1" and records Auditor, or Inputer when
                // Auditor is null. If the move fails, "0" is returned before Commit.
                if (spTag == "10" && !StoreOrder.Status(s, T, K, code, "0", "1", "Auditor", head.Auditor ?? head.Inputer)) return "0";
                s.Commit();
                return code;
            }
        }

        /// <summary>
        /// Success means at least one row of the code was reported deleted.
        /// </summary>
        public string DeleteStoresProductBundling(string spBundlingCode) => StoreOrder.R(StoreOrder.Delete(T, K, spBundlingCode) > 0);

        public string AuditSaveStoresProductBundling(modStoresProductBundling spAuditBundling) => StoreOrder.Audit(T, K, spAuditBundling);

        public string StopSaveStoresProductBundling(modStoresProductBundling spBundling) => StoreOrder.Stop(T, K, spBundling);

        /// <summary>One row a bundle, with its number of products and its money.</summary>
        public DataTable GetStoresProductBundlingShowDataList(modStoresProductBundlingQuery spProductBundling)
        {
            List<MySqlConnector.MySqlParameter> ps = new List<MySqlConnector.MySqlParameter>();
            string cols = "b.BundlingCode, b.BundlingName, b.TissueID, b.BeginDate, b.EndDate, b.OrderStatus, b.Inputer, b.Auditor, b.AuditTime, b.StopMan, b.StopTime";
            // Rows are grouped on all the listed columns, so rows of one code that differ in any
            // of them give separate lines, and InputTime is the latest one. Rows of 2 × 5.00 and 1
            // × 8.00 give ProductCount 2 and BundlingMoney 18.00.
            return MySQLHelper.Query("select " + cols + ", max(b.InputTime) InputTime, count(*) ProductCount, sum(b.products_Number*b.BundlingPrice) BundlingMoney from "
                + T + " b where 1=1" + StoreOrder.Filter(spProductBundling, ps, "b.", "BundlingCode", "~BundlingName", "^TissueID", "OrderStatus")
                + " group by " + cols + " order by InputTime desc", ps.ToArray());
        }
    }
}
