/*
 * Tracks cashier shifts. A shift is open while OnDutyState is '1' and it is not deleted.
 * AddPosOperOnDuty opens a shift, and retail sales point back to it through PosOperOnDuty_id.
 * SavePosOperApproachTo closes the shift as state '2' and stores a handover with the shift's sales
 * money. The product list and the shift report total the sales linked to each shift, leaving out
 * deleted sales.
 */
using System;
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.StoreRetailManagement;
using SYS.Model.StoreRetailManagement;

namespace MySql.StoreRetailManagement
{
    /// <summary>
    /// Every method returns "1"/"0" strings or DataTables, not exceptions, for expected outcomes.
    /// </summary>
    public class dacmyPosOperOnDuty : iPosOperOnDuty
    {
        private const string OnDuty = " from tbl_PosOperOnDuty where OperID=@oper and OnDutyState='1' and IsDeleted='0'";

        /// <summary>"1" when the operator has an open shift, else "0".</summary>
        public string IsExistNowOperOnDuty(string spOperID)
        {
            // Counts open shifts; any count above zero gives "1".
            return MySQLHelper.Exists("select count(*)" + OnDuty, MySQLHelper.P("@oper", spOperID)) ? "1" : "0";
        }

        /// <summary>Clocks on; returns the new shift id.</summary>
        public string AddPosOperOnDuty(modPosOperOnDuty spOnDuty)
        {
            // If no id is given, one is built as "OD", a 15-digit time stamp down to milliseconds,
            // and a random number from 100 to 998, because the upper bound is excluded. It does
            // not check for an existing open shift; IsExistNowOperOnDuty is that check.
            spOnDuty.PosOperOnDuty_id = spOnDuty.PosOperOnDuty_id ?? "OD" + DateTime.Now.ToString("yyMMddHHmmssfff") + new Random().Next(100, 999);
            // Without a state the new shift starts open.
            spOnDuty.OnDutyState = spOnDuty.OnDutyState ?? "1";
            // Returns the id, whether given or built, only when the row was inserted.
            return MySQLHelper.Insert("tbl_PosOperOnDuty", spOnDuty) > 0 ? spOnDuty.PosOperOnDuty_id : "0";
        }

        public string ModifyPosOperOnDuty(modPosOperOnDuty spOnDuty)
        {
            // Writes the model's fields to the row whose PosOperOnDuty_id matches.
            return MySQLHelper.Update("tbl_PosOperOnDuty", spOnDuty, "PosOperOnDuty_id") > 0 ? "1" : "0";
        }

        public string DeleteSavePosOperOnDuty(string spPosOperOnDuty_id, string spUserID)
        {
            // Deletion is soft: the row stays, marked with who deleted it and when. Reports then
            // skip it.
            return MySQLHelper.Execute("update tbl_PosOperOnDuty set IsDeleted='1', DeleteOper=@user, DeleteTime=now() where PosOperOnDuty_id=@id",
                MySQLHelper.P("@id", spPosOperOnDuty_id), MySQLHelper.P("@user", spUserID)) > 0 ? "1" : "0";
        }

        /// <summary>The operator's open shift, with the operator's name.</summary>
        public DataTable GetNowOperPosOperOnDuty(modPosOperOnDuty spOnDutyQuery)
        {
            // Joins each of the operator's open shifts to its user name. With two open shifts, two
            // rows come back. Without one, none come back.
            return MySQLHelper.Query("select d.*, u.UserName from (select *" + OnDuty + ") d left join tbl_sysuser u on u.UserID=d.OperID",
                MySQLHelper.P("@oper", spOnDutyQuery.OperID));
        }

        /// <summary>The other users of the organisation of the operator's open shift.</summary>
        public DataTable GetPosOperOnDuty_ApproachToDataList(string spOperID)
        {
            // Lists the people a shift can be handed to: live users in any organisation where the
            // operator has an open shift, not counting the operator. With no open shift the list
            // is empty.
            return MySQLHelper.Query("select UserID, UserName from tbl_sysuser where IsDeleted='0' and UserID<>@oper and TissueID in (select TissueID"
                + OnDuty + ") order by UserID", MySQLHelper.P("@oper", spOperID));
        }

        /// <summary>The products sold in the operator's shift (product and bundle lines): quantity and money per product.</summary>
        public DataTable GetPosOperOnDuty_ProductsDataList(string spOperID, string spPosOperOnDuty_id)
        {
            // union all keeps every line, so a product sold both alone and in a bundle sums both.
            // Sold 2 alone plus 1 in a bundle gives 3. The left join keeps lines whose product row
            // is missing, with a null name. d.OperID=@oper limits the list to the operator's own
            // shift.
            return MySQLHelper.Query("select l.products_id, p.products_name, sum(l.products_Number) as products_Number, sum(l.products_Money) as products_Money "
                + "from tbl_PosOperOnDuty d join tbl_PosRetailMainOrder o on o.PosOperOnDuty_id=d.PosOperOnDuty_id and o.IsDeleted='0' "
                + "join (select PosRetailMainOrder_id, products_id, products_Number, products_Money from tbl_PosRetailMainOrder_Products union all select "
                + "PosRetailMainOrder_id, products_id, products_Number, products_Money from tbl_PosRetailMainOrder_ProductBundling) l "
                + "on l.PosRetailMainOrder_id=o.PosRetailMainOrder_id left join tbl_products p on p.products_id=l.products_id "
                + "where d.PosOperOnDuty_id=@id and d.OperID=@oper group by l.products_id, p.products_name order by l.products_id",
                MySQLHelper.P("@id", spPosOperOnDuty_id), MySQLHelper.P("@oper", spOperID));
        }

        /// <summary>Hands the shift over at clock-off: saves the handover with the shift's sales and closes the shift.</summary>
        public string SavePosOperApproachTo(modPosOperApproachTo spApproachTo)
        {
            // Closing the shift and storing the handover share one transaction.
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // The same parameter object is reused by both statements below.
                MySqlConnector.MySqlParameter id = MySQLHelper.P("@id", spApproachTo.PosOperOnDuty_id);
                // Only an open shift is closed. A second handover of the same shift updates no
                // rows and returns "0" without committing.
                if (s.Execute("update tbl_PosOperOnDuty set OnDutyState='2', OffDutyTime=now() where PosOperOnDuty_id=@id and OnDutyState='1'", id) == 0)
                    return "0";
                // Sales money is worked out here, after closing, and it replaces whatever the
                // caller put in SaleMoney. A shift without sales gives 0.
                spApproachTo.SaleMoney = Convert.ToDecimal(s.Scalar("select ifnull(sum(RealMoney),0) from tbl_PosRetailMainOrder where PosOperOnDuty_id=@id and IsDeleted='0'", id));
                // The handover row is inserted with the computed money.
                s.Insert("tbl_PosOperApproachTo", spApproachTo);
                // The commit is reached only when the shift was open.
                s.Commit();
                return "1";
            }
        }

        /// <summary>The shift report: each shift with its handover and its sales (orders, money).</summary>
        public DataTable GetPosOperOnDutyAndApproachToQueryDataList(modPosOperOnDutyQuery spOnDutyQuery)
        {
            // Empty operator or organisation means all of them, and a null date leaves that side
            // open. The end date is inclusive because the bound is the day after it, so shifts
            // starting at any time on that day count. OrderCount and SaleMoney are computed live
            // from the sales, not read from the stored handover.
            return MySQLHelper.Query("select d.*, u.UserName, a.ApproachToOperID, a.HandMoney, (select count(*) from tbl_PosRetailMainOrder o where "
                + "o.PosOperOnDuty_id=d.PosOperOnDuty_id and o.IsDeleted='0') as OrderCount, (select ifnull(sum(o.RealMoney),0) from tbl_PosRetailMainOrder o "
                + "where o.PosOperOnDuty_id=d.PosOperOnDuty_id and o.IsDeleted='0') as SaleMoney from tbl_PosOperOnDuty d "
                + "left join tbl_sysuser u on u.UserID=d.OperID left join tbl_PosOperApproachTo a on a.PosOperOnDuty_id=d.PosOperOnDuty_id "
                + "where d.IsDeleted='0' and (@oper='' or d.OperID=@oper) and (@tissue='' or d.TissueID=@tissue) "
                + "and (@begin is null or d.OnDutyTime>=@begin) and (@end is null or d.OnDutyTime<date_add(@end, interval 1 day)) order by d.OnDutyTime",
                MySQLHelper.P("@oper", spOnDutyQuery.OperID ?? ""), MySQLHelper.P("@tissue", spOnDutyQuery.TissueID ?? ""),
                MySQLHelper.P("@begin", spOnDutyQuery.BeginDate), MySQLHelper.P("@end", spOnDutyQuery.EndDate));
        }
    }
}
