/*
 * Writes and reads member records in tbl_MembershipInfo and keeps the linked rows of
 * tbl_MembershipCardNumber in step. Adds run in one session, where a private Exists check sees
 * rows inserted earlier in the same batch. Cancelling works through the cards, and deleting only
 * sets IsDeleted. The list queries skip deleted members, and the card test in Exists skips them as
 * well.
 */
using System.Collections.Generic;
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.GoldCenter;
using SYS.Model.GoldCenter;
using SYS.Model.SysPubvar;

namespace MySql.GoldCenter
{
    public class dacmsMembershipInfo : inMembershipInfo
    {
        /// <summary>True when the member id, or its card number on a live member, exists.</summary>
        private static bool Exists(MySqlSession s, modMembershipInfo m)
        {
            // A card number counts as taken only on a member that is not deleted and whose state
            // is not '0'. A cancelled or deleted member's number can therefore be given to a new
            // member, but an id clash always counts.
            return System.Convert.ToInt64(s.Scalar("select count(*) from tbl_MembershipInfo where MembershipInfo_id=@id "
                + "or (MemberCardNumber=@no and IsDeleted='0' and MemberState<>'0')",
                MySQLHelper.P("@id", m.MembershipInfo_id), MySQLHelper.P("@no", m.MemberCardNumber))) > 0;
        }

        /// <summary>Adds the members in one transaction: -1 (nothing added) when an id or card number exists.</summary>
        public int BatchAdd(List<modMembershipInfo> modelList)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                int n = 0;
                foreach (modMembershipInfo m in modelList)
                {
                    // Returning here skips Commit, so members inserted earlier in the loop are not
                    // committed. Because the check runs in the same session, two list entries with
                    // the same id or card also give -1.
                    if (Exists(s, m)) return -1;
                    n += s.Insert("tbl_MembershipInfo", m);
                }
                s.Commit();
                return n;
            }
        }

        public int Add(modMembershipInfo model)
        {
            // Gives the same -1 or insert count as BatchAdd.
            return BatchAdd(new List<modMembershipInfo> { model });
        }

        /// <summary>Adds the member with its card: the card is marked issued to the member (added if new). -1 when the id or card exists.</summary>
        public int AddFile(modMembershipInfo model, modMembershipCardNumber modelCard)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // The card's number, when set, replaces the model's before the existence check, so
                // the check and both writes use the same number.
                model.MemberCardNumber = modelCard.MemberCardNumber ?? model.MemberCardNumber;
                if (Exists(s, model)) return -1;
                int n = s.Insert("tbl_MembershipInfo", model);
                // A new number is inserted linked to the member with state '1'. When the insert
                // hits an existing key, only MembershipInfo_id and CardState change, and the row
                // keeps its category and inputer.
                s.Execute("insert into tbl_MembershipCardNumber (MemberCardNumber, MemberClassification_id, MembershipInfo_id, CardState, Inputer) "
                    + "values (@no, @cls, @id, '1', @inputer) on duplicate key update MembershipInfo_id=@id, CardState='1'",
                    MySQLHelper.P("@no", model.MemberCardNumber), MySQLHelper.P("@cls", model.MemberClassification_id),
                    MySQLHelper.P("@id", model.MembershipInfo_id), MySQLHelper.P("@inputer", model.Inputer));
                s.Commit();
                // The count covers only the member row, not the card row.
                return n;
            }
        }

        public int UpdateFile(modMembershipInfo model)
        {
            return MySQLHelper.Update("tbl_MembershipInfo", model, "MembershipInfo_id");
        }

        /// <summary>The highest member id.</summary>
        public string getMaxID()
        {
            // An empty table gives "", because max returns NULL and both null and DBNull print as
            // an empty string.
            return (MySQLHelper.Scalar("select max(MembershipInfo_id) from tbl_MembershipInfo") ?? "").ToString();
        }

        /// <summary>Cancels the memberships of the cards: card state 2, member state 0; members cancelled.</summary>
        public int Delete(List<modMembershipCardNumber> modellist)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                int n = 0;
                foreach (modMembershipCardNumber c in modellist)
                {
                    // The card is marked '2' even when no live member holds it.
                    s.Execute("update tbl_MembershipCardNumber set CardState='2' where MemberCardNumber=@no", MySQLHelper.P("@no", c.MemberCardNumber));
                    // Only members not already in state '0' are counted, so cancelling a card
                    // twice adds 0 the second time.
                    n += s.Execute("update tbl_MembershipInfo set MemberState='0' where MemberCardNumber=@no and MemberState<>'0'",
                        MySQLHelper.P("@no", c.MemberCardNumber));
                }
                s.Commit();
                return n;
            }
        }

        /// <summary>Marks the member deleted.</summary>
        public int Delete(modMembershipInfo model)
        {
            // The row stays in the table. The list queries hide it, and Exists then ignores its
            // card number.
            return MySQLHelper.Execute("update tbl_MembershipInfo set IsDeleted='1' where MembershipInfo_id=@id",
                MySQLHelper.P("@id", model.MembershipInfo_id));
        }

        public DataTable GetList(modMembershipInfo model, modDataByPage v_modelPage)
        {
            // Each filter left null becomes "" and matches every row. The name is a part match,
            // and the left join keeps members without a category, whose category name is then
            // NULL.
            return MySQLHelper.QueryPage("select m.*, c.MemberClassification_name from tbl_MembershipInfo m "
                + "left join tbl_MemberClassification c on c.MemberClassification_id=m.MemberClassification_id where m.IsDeleted='0' "
                + "and (@id='' or m.MembershipInfo_id=@id) and (@no='' or m.MemberCardNumber=@no) and (@name='' or m.MemberName like concat('%',@name,'%')) "
                + "and (@cls='' or m.MemberClassification_id=@cls) and (@tissue='' or m.TissueID=@tissue) and (@state='' or m.MemberState=@state)",
                "m.MembershipInfo_id", v_modelPage, MySQLHelper.P("@id", model.MembershipInfo_id ?? ""),
                MySQLHelper.P("@no", model.MemberCardNumber ?? ""), MySQLHelper.P("@name", model.MemberName ?? ""),
                MySQLHelper.P("@cls", model.MemberClassification_id ?? ""), MySQLHelper.P("@tissue", model.TissueID ?? ""),
                MySQLHelper.P("@state", model.MemberState ?? ""));
        }

        /// <summary>All the matching members, for export.</summary>
        public DataTable GetList(modMembershipInfo model)
        {
            // Passes no paging model and leaves that case to QueryPage.
            return GetList(model, null);
        }
    }
}
