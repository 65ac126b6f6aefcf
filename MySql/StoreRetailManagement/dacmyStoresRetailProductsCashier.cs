using System;
using System.Collections.Generic;
using System.Data;
using MySql.StoreManagement;
using SYS.Cmn.MySqlControl;
using SYS.Interface.StoreRetailManagement;
using SYS.Model.ProductsComm;
using SYS.Model.StoreRetailManagement;
using SYS.Model.StoresCouponManagement;

namespace MySql.StoreRetailManagement
{
    /// <summary>The counter: shift, products and bundles at the store's prices, settings rules, members, coupons and the sale.</summary>
    public class dacmyStoresRetailProductsCashier : iStoresRetailProductsCashier
    {
        private readonly dacmyPosOperOnDuty duty = new dacmyPosOperOnDuty();

        /// <summary>"1" when the operator has an open shift, else "0".</summary>
        public string IsExitsPosOperOnDuty(string spOperID) => duty.IsExistNowOperOnDuty(spOperID);

        public DataTable GetPosOperOnDuty(string spOperID) => duty.GetNowOperPosOperOnDuty(new modPosOperOnDuty { OperID = spOperID });

        /// <summary>Products with the store's retail and member prices and the stock of its warehouse.</summary>
        public DataTable GetStoresRetailProductsDataList(modPosRetailProductsQuery q) => StoreOrder.Products(new modProductskQuery
        {
            TissueID = q.TissueID, storage_id = q.storage_id, products_id = q.products_id, products_encode = q.products_encode,
            products_name = q.products_name, cargoclass_id = q.cargoclass_id, ProductBrand_id = q.ProductBrand_id
        });

        /// <summary>The store's audited bundles in force today, one row a product.</summary>
        public DataTable GetStoresRetailProductBundlingDataList(modPosRetailProductsQuery q) =>
            StoreOrder.Find("select b.BundlingCode, b.BundlingName, b.TissueID, b.products_id, p.products_encode, p.products_name, p.products_Unit, "
                + "b.products_Number, b.BundlingPrice, b.BeginDate, b.EndDate from tbl_StoresProductBundling b join tbl_products p on p.products_id=b.products_id "
                + "where b.OrderStatus='1' and curdate() between b.BeginDate and b.EndDate", "b.BundlingCode, b.StoresProductBundling_id", q, "b.",
                "TissueID", "BundlingCode", "products_id");

        private static decimal Setting(int no) =>
            Convert.ToDecimal(MySQLHelper.Scalar("select sconValue from tbl_tsysconfig where sconNO=@n", MySQLHelper.P("@n", no)) ?? 0);

        private static decimal Money(string s) => string.IsNullOrEmpty(s) ? 0 : Convert.ToDecimal(s);

        /// <summary>"1" when the discount leaves at least the allowed share (setting 1001) of the money, else "0".</summary>
        public string GetAllowMaxOrderDisCount(string spNowMoney, string spDiscountMonth) =>
            Money(spNowMoney) - Money(spDiscountMonth) >= Money(spNowMoney) * Setting(1001) ? "1" : "0";

        /// <summary>The money to take: with setting 1002 on, the change below one unit is wiped off; else the money as it is.</summary>
        public string GetIsMaLingValueToMax(string spNowMoney) =>
            (Setting(1002) == 1 ? Math.Floor(Money(spNowMoney)) : Money(spNowMoney)).ToString("0.00");

        /// <summary>"1" when the counter may edit prices (setting 1003), else "0".</summary>
        public string GetNowIsAllowEditProductPrice(string spStoresTissue, string spPosUserID) => Setting(1003) == 1 ? "1" : "0";

        public string GetStoresRetailMembershipInfo_Json(string spMemberCardNumber) => MySQLHelper.ToJson(GetStoresRetailMembershipInfoDt(spMemberCardNumber));

        /// <summary>The member of the card, with its category and discount.</summary>
        public DataTable GetStoresRetailMembershipInfoDt(string spMemberCardNumber) =>
            MySQLHelper.Query("select m.*, c.MemberClassification_name, c.DisCount from tbl_MembershipInfo m left join tbl_MemberClassification c on "
                + "c.MemberClassification_id=m.MemberClassification_id where m.MemberCardNumber=@c and m.IsDeleted='0'", MySQLHelper.P("@c", spMemberCardNumber));

        public string GetStoresCouponCodeInfo_Json(string spCouponCode, string spCouponbarcode, string spCouponvalidation) =>
            MySQLHelper.ToJson(GetStoresCouponCodeInfoDt(spCouponCode, spCouponbarcode, spCouponvalidation));

        /// <summary>The coupon of the code or barcode (and the validation code, when given), with its batch's money and dates.</summary>
        public DataTable GetStoresCouponCodeInfoDt(string spCouponCode, string spCouponbarcode, string spCouponvalidation) =>
            MySQLHelper.Query("select c.*, b.CouponName, b.TissueID, b.CouponMoney, b.FullMoney, b.BeginDate, b.EndDate, b.OrderStatus "
                + "from tbl_StoresCouponCodeList c join tbl_StoresCouponBathCreate b on b.StoresCouponBathCreate_id=c.StoresCouponBathCreate_id "
                + "where (c.CouponCode=@c or c.Couponbarcode=@b) and (ifnull(@v,'')='' or c.Couponvalidation=@v)",
                MySQLHelper.P("@c", spCouponCode), MySQLHelper.P("@b", spCouponbarcode), MySQLHelper.P("@v", spCouponvalidation));

        /// <summary>The highest sale id of the store and user, "" when none.</summary>
        public string GetMaxPosRetailMainOrder_id(string spPosTissueID, string spPosUserID) =>
            MySQLHelper.Scalar("select max(PosRetailMainOrder_id) from tbl_PosRetailMainOrder where TissueID=@t and Inputer=@u",
                MySQLHelper.P("@t", spPosTissueID), MySQLHelper.P("@u", spPosUserID))?.ToString() ?? "";

        /// <summary>
        /// Saves the sale with all its parts, lowers the stock of its warehouse and marks its coupons used, in one transaction.
        /// The sale id.
        /// </summary>
        public string AddSavePosRetailMainOrder(modPosRetailMainOrder spMainOrder, IList<modPosRetailMainOrder_Products> spProductList,
            IList<modPosRetailMainOrder_ProductBundling> spBundlingProductList, IList<modPosRetailMainOrderMoneyMoth> spMoneyMoth,
            modPosRetailDeliveryReceivingInfo spReceivingInfo, IList<modStoresCouponWithoverRecord> spCouponWithover)
        {
            string id = spMainOrder.PosRetailMainOrder_id = spMainOrder.PosRetailMainOrder_id ?? StoreOrder.NewId("R");
            spMainOrder.OrderStatus = "1";
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                s.Insert("tbl_PosRetailMainOrder", spMainOrder);
                Lines(s, "tbl_PosRetailMainOrder_Products", spProductList, id);
                Lines(s, "tbl_PosRetailMainOrder_ProductBundling", spBundlingProductList, id);
                Lines(s, "tbl_PosRetailMainOrderMoneyMoth", spMoneyMoth, id);
                if (spReceivingInfo != null) Lines(s, "tbl_PosRetailDeliveryReceivingInfo", new[] { spReceivingInfo }, id);
                Lines(s, "tbl_StoresCouponWithoverRecord", spCouponWithover, id);
                MySqlConnector.MySqlParameter[] ps = { MySQLHelper.P("@id", id), MySQLHelper.P("@s", spMainOrder.storage_id) };
                s.Execute("insert into tbl_stocksdetail (storage_id, products_id, stocksdetail_Number) select @s, products_id, -sum(products_Number) from "
                    + "(select products_id, products_Number from tbl_PosRetailMainOrder_Products where PosRetailMainOrder_id=@id union all select products_id, "
                    + "products_Number from tbl_PosRetailMainOrder_ProductBundling where PosRetailMainOrder_id=@id) x group by products_id "
                    + "on duplicate key update stocksdetail_Number=stocksdetail_Number+values(stocksdetail_Number)", ps);
                s.Execute("update tbl_StoresCouponCodeList c join tbl_StoresCouponWithoverRecord r on r.CouponCode=c.CouponCode and "
                    + "r.PosRetailMainOrder_id=@id set c.IsUsed='1', c.UsedOrder_id=@id, c.UsedTime=now() where c.IsUsed='0'", ps);
                s.Commit();
                return id;
            }
        }

        private static void Lines<T>(MySqlSession s, string table, IEnumerable<T> lines, string id)
        {
            foreach (T line in lines ?? new T[0])
            {
                StoreOrder.Set(line, "PosRetailMainOrder_id", id);
                s.Insert(table, line);
            }
        }
    }
}
