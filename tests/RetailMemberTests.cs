/*
 * Exercises the store retail and member business classes against seeded data. The areas covered
 * are cashier shifts from clock-on through handover and the shift report, member categories,
 * member records with cards, card-number generation, the points-to-money rule, and the retail and
 * member grid layouts. Code() returns T plus 8 GUID hex characters, so rows from earlier runs do
 * not collide. Calls return "1"/"0" strings, row counts, or -1 for a rejected add, and each test
 * checks those results before reading the rows back through the list methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYS.Bll.GoldCenter;
using SYS.Bll.StoreRetailManagement;
using SYS.Cmn.MySqlControl;
using SYS.Model.GoldCenter;
using SYS.Model.StoreRetailManagement;
using SYS.Model.SysPubvar;
using Xunit;

namespace Tests
{
    public class RetailMemberTests
    {
        private static string Code() { return "T" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        [Fact]
        public void PosOperOnDuty_clock_on_modify_and_delete()
        {
            bllPosOperOnDuty bll = new bllPosOperOnDuty();
            string oper = Code();
            // IsExistNowOperOnDuty gives "0" before clock-on and "1" while a shift is open.
            // AddPosOperOnDuty returns the new shift id that the later calls use.
            Assert.Equal("0", bll.IsExistNowOperOnDuty(oper));
            string id = bll.AddPosOperOnDuty(new modPosOperOnDuty { OperID = oper, TissueID = "0101", storage_id = "S02", InitMoney = 100, Inputer = oper });
            Assert.Equal("1", bll.IsExistNowOperOnDuty(oper));
            // The modify call carries only the shift id and InitMoney. Reading the open shift back
            // shows 200 in place of 100, with the same id.
            Assert.Equal("1", bll.ModifyPosOperOnDuty(new modPosOperOnDuty { PosOperOnDuty_id = id, InitMoney = 200 }));
            DataTable now = bll.GetNowOperPosOperOnDuty(new modPosOperOnDuty { OperID = oper });
            Assert.Equal(id, now.Rows[0]["PosOperOnDuty_id"]);
            Assert.Equal(200m, now.Rows[0]["InitMoney"]);
            // Deleting by id with an operator name removes the open shift, so the operator is no
            // longer on duty.
            Assert.Equal("1", bll.DeleteSavePosOperOnDuty(id, "admin"));
            Assert.Equal("0", bll.IsExistNowOperOnDuty(oper));
        }

        [Fact]
        public void PosOperOnDuty_handover_closes_the_shift_and_the_report_shows_its_sales()
        {
            bllPosOperOnDuty bll = new bllPosOperOnDuty();
            string oper = Code(), order = Code();
            string id = bll.AddPosOperOnDuty(new modPosOperOnDuty { OperID = oper, TissueID = "0101", storage_id = "S02" });
            // The sale and its line are inserted directly under the shift id. The shift's product
            // list and its report then see one sale of 3 × P001 at 3, which is 9 in total.
            MySQLHelper.Execute("insert into tbl_PosRetailMainOrder (PosRetailMainOrder_id, TissueID, storage_id, PosOperOnDuty_id, OrderMoney, RealMoney, Inputer) "
                + "values (@o, '0101', 'S02', @id, 9, 9, @oper)", MySQLHelper.P("@o", order), MySQLHelper.P("@id", id), MySQLHelper.P("@oper", oper));
            MySQLHelper.Execute("insert into tbl_PosRetailMainOrder_Products (PosRetailMainOrder_id, products_id, products_Number, products_Price, products_Money) "
                + "values (@o, 'P001', 3, 3, 9)", MySQLHelper.P("@o", order));

            // The seeded cashier account appears among the users this operator can hand the shift
            // to.
            Assert.Contains("cashier", bll.GetPosOperOnDuty_ApproachToDataList(oper).Rows.Cast<DataRow>().Select(r => r["UserID"]));
            DataRow line = bll.GetPosOperOnDuty_ProductsDataList(oper, id).Rows.Cast<DataRow>().Single();
            Assert.Equal("P001", line["products_id"]);
            Assert.Equal(3m, line["products_Number"]);

            modPosOperApproachTo handover = new modPosOperApproachTo { PosOperOnDuty_id = id, ApproachToOperID = "cashier", HandMoney = 9, Inputer = oper };
            // The first handover closes the shift. A second one for the same shift returns "0".
            Assert.Equal("1", bll.SavePosOperApproachTo(handover));
            Assert.Equal("0", bll.IsExistNowOperOnDuty(oper));
            Assert.Equal("0", bll.SavePosOperApproachTo(handover));

            // The report joins the shift to its handover: the taker is cashier, the sale money is
            // 9, and there is one order, counted as a long.
            DataRow report = bll.GetPosOperOnDutyAndApproachToQueryDataList(new modPosOperOnDutyQuery { OperID = oper }).Rows.Cast<DataRow>().Single();
            Assert.Equal("cashier", report["ApproachToOperID"]);
            Assert.Equal(9m, report["SaleMoney"]);
            Assert.Equal(1L, report["OrderCount"]);
        }

        [Fact]
        public void PosOperOnDuty_report_counts_its_end_day_in_full()
        {
            bllPosOperOnDuty bll = new bllPosOperOnDuty();
            string oper = Code();
            // OnDutyTime is the current time, which is later than the start of EndDate. The shift
            // is still found with BeginDate and EndDate both today, so the end day counts in full
            // and is not cut off at midnight.
            bll.AddPosOperOnDuty(new modPosOperOnDuty { OperID = oper, TissueID = "0101", storage_id = "S02", OnDutyTime = DateTime.Now });
            Assert.Single(bll.GetPosOperOnDutyAndApproachToQueryDataList(new modPosOperOnDutyQuery { OperID = oper, BeginDate = DateTime.Today, EndDate = DateTime.Today }).Rows);
        }

        [Fact]
        public void PosOperOnDuty_products_count_the_bundles_sold()
        {
            bllPosOperOnDuty bll = new bllPosOperOnDuty();
            string oper = Code(), store = Code();
            string id = bll.AddPosOperOnDuty(new modPosOperOnDuty { OperID = oper, TissueID = "0101", storage_id = store });
            // The sale goes through the cashier save with a single bundle line of 2 × P002 and no
            // plain product lines. The shift's product list still shows P002 with quantity 2, so
            // items sold in bundles are counted as products.
            new bllStoresRetailProductsCashier().AddSavePosRetailMainOrder(new modPosRetailMainOrder { TissueID = "0101", storage_id = store, PosOperOnDuty_id = id, Inputer = oper }, null,
                new List<modPosRetailMainOrder_ProductBundling> { new modPosRetailMainOrder_ProductBundling { BundlingCode = "PB0001", products_id = "P002", products_Number = 2 } }, null, null, null);
            DataRow line = bll.GetPosOperOnDuty_ProductsDataList(oper, id).Rows.Cast<DataRow>().Single();
            Assert.Equal("P002", line["products_id"]);
            Assert.Equal(2m, line["products_Number"]);
        }

        [Fact]
        public void MemberClassification_add_update_list_and_delete()
        {
            bllMemberClassification bll = new bllMemberClassification();
            string id = Code();
            Assert.Equal(1, bll.Add(new modMemberClassification { MemberClassification_id = id, MemberClassification_name = "Gold", DisCount = 0.9m }));
            // A second add with an id that already exists is rejected with -1.
            Assert.Equal(-1, bll.Add(new modMemberClassification { MemberClassification_id = id, MemberClassification_name = "Again" }));
            Assert.Equal(1, bll.Update(new modMemberClassification { MemberClassification_id = id, MemberClassification_name = "Gold card" }));
            modDataByPage page = new modDataByPage { PageIndex = 1, PageSize = 10 };
            // GetList fills page.RecordCount with the total number of matches, which is 1 for this
            // unique id.
            DataTable dt = bll.GetList(new modMemberClassification { MemberClassification_id = id }, page);
            Assert.Equal("Gold card", dt.Rows[0]["MemberClassification_name"]);
            Assert.Equal(1, page.RecordCount);
            Assert.Equal(1, bll.Delete(new modMemberClassification { MemberClassification_id = id }));
        }

        [Fact]
        public void Member_added_with_a_card_is_listed_edited_and_cancelled_and_its_card_is_a_duplicate()
        {
            bllMembershipInfo bll = new bllMembershipInfo();
            string id = Code(), card = Code();
            modMembershipInfo member = new modMembershipInfo { MembershipInfo_id = id, MemberName = "Ann", MemberClassification_id = "MC01", TissueID = "0101", Inputer = "admin" };
            // AddFile stores the member together with its card. Reusing that card for another
            // member returns -1, and the card then has CardState "1".
            Assert.Equal(1, bll.AddFile(member, new modMembershipCardNumber { MemberCardNumber = card }));
            Assert.True(new bllGenerationMemberNumber().existMemberCardNumber(card));
            Assert.Equal(-1, bll.AddFile(new modMembershipInfo { MembershipInfo_id = Code(), MemberName = "Bob" }, new modMembershipCardNumber { MemberCardNumber = card }));
            Assert.Equal("1", new bllMembershipCardNumber().GetList(new modMembershipCardNumber { MemberCardNumber = card }).Rows[0]["CardState"]);

            // UpdateFile gets only the id and a phone number. The listed row shows the new phone
            // and the seeded category name for MC01.
            Assert.Equal(1, bll.UpdateFile(new modMembershipInfo { MembershipInfo_id = id, MemberTel = "555" }));
            modDataByPage page = new modDataByPage { PageIndex = 1, PageSize = 5 };
            DataRow row = bll.GetList(new modMembershipInfo { MemberCardNumber = card }, page).Rows[0];
            Assert.Equal("555", row["MemberTel"]);
            Assert.Equal("Regular member", row["MemberClassification_name"]);

            // Deleting by card list cancels the member (MemberState "0") but keeps the row.
            // Deleting by member record then removes it, leaving no rows.
            Assert.Equal(1, bll.Delete(new List<modMembershipCardNumber> { new modMembershipCardNumber { MemberCardNumber = card } }));
            Assert.Equal("0", bll.GetList(new modMembershipInfo { MembershipInfo_id = id }).Rows[0]["MemberState"]);
            Assert.Equal(1, bll.Delete(new modMembershipInfo { MembershipInfo_id = id }));
            Assert.Equal(0, bll.GetList(new modMembershipInfo { MembershipInfo_id = id }).Rows.Count);
        }

        [Fact]
        public void Member_batch_add_is_all_or_nothing()
        {
            bllMembershipInfo bll = new bllMembershipInfo();
            // b gets a W prefix so that it sorts after ids from Code(), which start with T, and
            // after seeded ids starting with V.
            string a = Code(), b = "W" + Code();
            // V0001 is a seeded member, so the batch fails with -1, and a, the new id in the same
            // batch, is not stored either: the add is all or nothing.
            Assert.Equal(-1, bll.BatchAdd(new List<modMembershipInfo> { new modMembershipInfo { MembershipInfo_id = a }, new modMembershipInfo { MembershipInfo_id = "V0001" } }));
            Assert.Empty(bll.GetList(new modMembershipInfo { MembershipInfo_id = a }).Rows);
            // With both ids new, the batch returns 2, one for each member added.
            Assert.Equal(2, bll.BatchAdd(new List<modMembershipInfo> { new modMembershipInfo { MembershipInfo_id = a, MemberCardNumber = a }, new modMembershipInfo { MembershipInfo_id = b, MemberCardNumber = b } }));
            Assert.Single(bll.GetList(new modMembershipInfo { MemberCardNumber = b }).Rows);
            // Under an ordinal comparison W sorts above T and V, so the highest id must be b or a
            // later one.
            Assert.True(string.CompareOrdinal(bll.getMaxID(), b) >= 0);
        }

        [Fact]
        public void Card_numbers_are_set_up_generated_and_added_by_hand()
        {
            bllGenerationMemberNumber bll = new bllGenerationMemberNumber();
            string prefix = Code();
            // Cards are the prefix plus a 4-digit number starting at 1, three in all: prefix0001
            // to prefix0003.
            modGenerationMemberNumber setting = new modGenerationMemberNumber { MemberCardmodel = prefix, MemberClassification_id = "MC01", NumberLength = 4, StartNumber = 1, CardCount = 3 };
            Assert.False(bll.existMemberCardmodel(prefix));
            // SaveSetting stores the rule together with one card, prefix0001, given by hand. The
            // expected 2 matches one setting row plus one card row.
            Assert.Equal(2, bll.SaveSetting(setting, new List<modMembershipCardNumber> { new modMembershipCardNumber { MemberCardNumber = prefix + "0001" } }));
            Assert.True(bll.existMemberCardmodel(prefix));
            // AddCode fills in the rest of the run. With 0001 already stored it adds 0002 and
            // 0003, which are 2 cards, and the list then holds all three in order.
            Assert.Equal(2, bll.AddCode(setting, new modMembershipCardNumber { Inputer = "admin" }));
            Assert.Equal(new[] { prefix + "0001", prefix + "0002", prefix + "0003" },
                bll.GetList(new modGenerationMemberNumber { MemberCardmodel = prefix }).Rows.Cast<DataRow>().Select(r => (string)r["MemberCardNumber"]));
            Assert.Contains(prefix, bll.GetTopList().Rows.Cast<DataRow>().Select(r => r["MemberCardmodel"]));

            // A number outside the pattern, the prefix plus X, is added by hand and is then found
            // by existMemberCardNumber.
            Assert.False(bll.existMemberCardNumber(prefix + "X"));
            Assert.Equal(1, bll.AddManualNumber(new List<modMembershipCardNumber> { new modMembershipCardNumber { MemberCardNumber = prefix + "X" } }));
            Assert.True(bll.existMemberCardNumber(prefix + "X"));
        }

        [Fact]
        public void Points_to_money_rule_is_updated_and_read()
        {
            bllMemberIntegralToMoneyRule bll = new bllMemberIntegralToMoneyRule();
            // Rule 1 is set to 200 points per 1 money and read back. It is then set to 100 so that
            // later tests see that value.
            Assert.Equal(1, bll.Update(new modMemberIntegralToMoneyRule { MemberIntegralToMoneyRule_id = 1, Integral = 200, Money = 1 }));
            Assert.Equal(200m, bll.GetList(new modMemberIntegralToMoneyRule()).Rows[0]["Integral"]);
            bll.Update(new modMemberIntegralToMoneyRule { MemberIntegralToMoneyRule_id = 1, Integral = 100, Money = 1 });
        }

        [Fact]
        public void Retail_and_member_layouts_have_columns()
        {
            bllPosOperOnDuty duty = new bllPosOperOnDuty();
            bllMembershipInfo member = new bllMembershipInfo();
            // Every layout is fetched for admin and must hold at least one FieldName entry.
            string[] layouts = { duty.GetStoreRetailPosOperOnDutyShowField("admin"), duty.GetStoreRetailProductList_OnDutyProductField("admin"),
                duty.GetStoreRetailPosOperOnDutyQueryField("admin"), member.GetMembershipInfoFiled("admin"), member.GetMembershipInfoQueryShowField("admin"),
                member.GetMembershipInfoIntegralShowField("admin"), member.GetField("admin"), member.GetShowQueryField("admin"),
                new bllMemberClassification().GetMembership_CategoriesFiled("admin"), new bllGenerationMemberNumber().GetGoldproductionShowFieldFiled("admin"),
                new bllMemberIntegralToMoneyRule().GetMemberIntegralToMoneyRuleShowField("admin") };
            Assert.All(layouts, json => Assert.Contains("FieldName", json));
        }
    }
}
