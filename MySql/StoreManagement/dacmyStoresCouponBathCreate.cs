/*
 * Batches live in one table and their codes in another, joined on StoresCouponBathCreate_id. Write
 * stores a batch with all its codes in one transaction, StoreOrder audits the batch, and Save then
 * hands free codes to sales, each code moving its IsRelease from '0' to '1'. The list queries
 * count a batch's codes through the shared Codes subquery text.
 */
using System.Collections.Generic;
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.StoreManagement;
using SYS.Model.StoreManagement;
using SYS.Model.StoreRetailManagement;

namespace MySql.StoreManagement
{
    /// <summary>
    /// Coupon batches with their codes; an audited batch's codes are issued against retail sales or exchanged for
    /// points (IsRelease), and the retail counter marks a code used (IsUsed, UsedOrder_id).
    /// </summary>
    public class dacmyStoresCouponBathCreate : iStoresCouponBathCreate
    {
        private const string T = "tbl_StoresCouponBathCreate", K = "StoresCouponBathCreate_id", C = "tbl_StoresCouponCodeList";
        /// <summary>
        /// Left without its closing parenthesis so each caller can add a condition before closing
        /// it; for example, Codes + " and c.IsRelease='1')" counts only the issued codes of batch
        /// b.
        /// </summary>
        private const string Codes = "(select count(*) from " + C + " c where c." + K + "=b." + K;

        public DataTable GetCodeList(modStoresCouponCodeList model) =>
            StoreOrder.Find("select c.*, b.CouponName, b.CouponMoney, b.BeginDate, b.EndDate from " + C + " c join " + T + " b on b." + K + "=c." + K
                + " where 1=1", "c.CouponCode", model, "c.", K, "CouponCode", "Couponbarcode", "IsRelease", "IsUsed", "MembershipInfo_id", "ReleaseOrder_id");

        public DataTable GetList(modStoresCouponBathCreate model) =>
            StoreOrder.Find("select b.*, " + Codes + ") CodeNumber, " + Codes + " and c.IsRelease='1') ReleaseNumber from " + T + " b where 1=1",
                "b.InputTime desc", model, "b.", K, "~CouponName", "^TissueID", "OrderStatus");

        /// <summary>Saves a new batch and its codes; the number of codes, -1 when a code or barcode exists already.</summary>
        public int AddCode(modStoresCouponBathCreate model, List<modStoresCouponCodeList> modelList) => Write(model, modelList, false);

        /// <summary>Rewrites an unaudited batch and its codes; the number of codes, 0 once audited, -1 for a code that exists.</summary>
        public int UpdateCode(modStoresCouponBathCreate model, List<modStoresCouponCodeList> modelList) => Write(model, modelList, true);

        private static int Write(modStoresCouponBathCreate model, List<modStoresCouponCodeList> codes, bool update)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // A missing id gets a new "CB" id. On update such an id cannot be in the table
                // yet, so the status check below finds no row and the method returns 0.
                if (string.IsNullOrEmpty(model.StoresCouponBathCreate_id)) model.StoresCouponBathCreate_id = StoreOrder.NewId("CB");
                // Every save leaves the batch unaudited, whatever status the model came in with.
                model.OrderStatus = "0";
                if (update)
                {
                    // Only a batch whose status is "0" may be rewritten. A missing row gives null,
                    // which also fails this test, and the method then leaves without calling
                    // Commit.
                    if ("0" != s.Scalar("select OrderStatus from " + T + " where " + K + "=@id", MySQLHelper.P("@id", model.StoresCouponBathCreate_id))?.ToString()) return 0;
                    s.Update(T, model, K);
                    // The old codes are deleted before the loop, so the batch's own codes sent
                    // again are not found as duplicates.
                    s.Execute("delete from " + C + " where " + K + "=@id", MySQLHelper.P("@id", model.StoresCouponBathCreate_id));
                }
                else s.Insert(T, model);
                foreach (modStoresCouponCodeList code in codes)
                {
                    // A match on either the code or the barcode of any stored code, including one
                    // inserted earlier in this same loop, stops the whole save with -1 and no
                    // Commit.
                    if (s.Scalar("select 1 from " + C + " where CouponCode=@c or Couponbarcode=@b limit 1", MySQLHelper.P("@c", code.CouponCode),
                        MySQLHelper.P("@b", code.Couponbarcode)) != null) return -1;
                    // Each code is tied to the batch id, which may have just been generated above.
                    code.StoresCouponBathCreate_id = model.StoresCouponBathCreate_id;
                    s.Insert(C, code);
                }
                s.Commit();
                return codes.Count;
            }
        }

        public bool existCouponCode(string CouponCode) => MySQLHelper.Exists("select count(*) from " + C + " where CouponCode=@c", MySQLHelper.P("@c", CouponCode));

        public bool existCouponbarcode(string Couponbarcode) =>
            MySQLHelper.Exists("select count(*) from " + C + " where Couponbarcode=@c", MySQLHelper.P("@c", Couponbarcode));

        /// <summary>
        /// The code table is passed along with the batch table, so StoreOrder.Delete is given both
        /// tables for this id.
        /// </summary>
        public int Delete(modStoresCouponBathCreate model) => StoreOrder.Delete(T, K, model.StoresCouponBathCreate_id, C);

        /// <summary>
        /// StoreOrder.Audit's "1" becomes 1, and any other answer becomes 0.
        /// </summary>
        public int Audit(modStoresCouponBathCreate model) => StoreOrder.Audit(T, K, model) == "1" ? 1 : 0;

        /// <summary>
        /// CouponNumber counts the codes issued against each sale through ReleaseOrder_id, and only
        /// sales with IsDeleted '0' are listed.
        /// </summary>
        public DataTable GetPosRetailMainOrderList(modPosRetailMainOrder model) =>
            StoreOrder.Find("select o.*, m.MemberName, (select count(*) from " + C + " c where c.ReleaseOrder_id=o.PosRetailMainOrder_id) CouponNumber "
                + "from tbl_PosRetailMainOrder o left join tbl_MembershipInfo m on m.MembershipInfo_id=o.MembershipInfo_id where o.IsDeleted='0'",
                "o.InputTime desc", model, "o.", "PosRetailMainOrder_id", "^TissueID", "storage_id", "MembershipInfo_id", "OrderStatus");

        /// <summary>Audited, unexpired batches that a sale of Remoney may be given, with their codes still to issue.</summary>
        public DataTable GetStoresCouponBathCreateList(modStoresCouponBathCreate model, string Remoney)
        {
            decimal money;
            // An empty or unparsable Remoney becomes a null @r, which turns off the money test;
            // with "150", only batches whose FullMoney is at most 150 pass.
            List<MySqlConnector.MySqlParameter> ps = new List<MySqlConnector.MySqlParameter> { MySQLHelper.P("@r", decimal.TryParse(Remoney, out money) ? money : (decimal?)null) };
            string sql = "select b.*, " + Codes + " and c.IsRelease='0') FreeNumber from " + T + " b where b.OrderStatus='1' and "
                + "(b.EndDate is null or b.EndDate>=curdate()) and (@r is null or b.FullMoney<=@r)";
            // Filter runs before ps.ToArray() because arguments are evaluated left to right, so
            // any parameters Filter adds to ps are in the array sent with the query.
            return MySQLHelper.Query(sql + StoreOrder.Filter(model, ps, "b.", K, "^TissueID") + " order by b.CouponMoney desc", ps.ToArray());
        }

        /// <summary>Issues the asked number of free codes of each batch to its sale; the number of codes issued.</summary>
        public int Save(List<modStoresCouponRelease> modellist)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                int n = 0;
                // Each request issues at most ReleaseNumber codes (1 when it is null), lowest
                // StoresCouponCodeList_id first, and only while the batch is audited. A batch with
                // 3 free codes asked for 5 adds 3 to n; an unaudited batch adds 0.
                foreach (modStoresCouponRelease r in modellist)
                    n += s.Execute("update " + C + " set IsRelease='1', ReleaseOrder_id=@o, ReleaseTime=now() where " + K + "=@b and IsRelease='0' and "
                        + "exists (select 1 from " + T + " b where b." + K + "=@b and b.OrderStatus='1') order by StoresCouponCodeList_id limit @n",
                        MySQLHelper.P("@o", r.PosRetailMainOrder_id), MySQLHelper.P("@b", r.StoresCouponBathCreate_id), MySQLHelper.P("@n", r.ReleaseNumber ?? 1));
                s.Commit();
                // n counts the codes actually updated, not the requests, so it can fall short of
                // the total asked for.
                return n;
            }
        }

        public DataTable GetStoresCouponIntegratedQuery(modStoresCouponBathCreate model) =>
            StoreOrder.Find("select " + StoreOrder.Id("b." + K) + ", b.CouponName, b.TissueID, b.CouponMoney, b.BeginDate, b.EndDate, b.OrderStatus, c.CouponCode, c.Couponbarcode, "
                + "c.StoresCouponCodeList_id, c.IsRelease, c.ReleaseOrder_id, c.MembershipInfo_id, c.ReleaseTime, c.IsUsed, c.UsedOrder_id, c.UsedTime from " + T + " b join " + C
                + " c on c." + K + "=b." + K + " where 1=1", "c.StoresCouponCodeList_id", model, "b.", K, "~CouponName", "^TissueID", "OrderStatus");
    }
}
