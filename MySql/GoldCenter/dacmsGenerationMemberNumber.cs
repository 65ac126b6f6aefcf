using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.GoldCenter;
using SYS.Model.GoldCenter;

namespace MySql.GoldCenter
{
    public class dacmsGenerationMemberNumber : inGenerationMemberNumber
    {
        /// <summary>The card numbers of a generation setting (by id or card model).</summary>
        public DataTable GetList(modGenerationMemberNumber model)
        {
            return MySQLHelper.Query("select c.*, g.MemberCardmodel from tbl_MembershipCardNumber c "
                + "join tbl_GenerationMemberNumber g on g.GenerationMemberNumber_id=c.GenerationMemberNumber_id "
                + "where (@id is null or g.GenerationMemberNumber_id=@id) and (@m='' or g.MemberCardmodel=@m) order by c.MemberCardNumber",
                MySQLHelper.P("@id", model.GenerationMemberNumber_id), MySQLHelper.P("@m", model.MemberCardmodel ?? ""));
        }

        /// <summary>The generation settings (the level above the card numbers), with how many cards each made.</summary>
        public DataTable GetTopList()
        {
            return MySQLHelper.Query("select g.*, (select count(*) from tbl_MembershipCardNumber c where c.GenerationMemberNumber_id="
                + "g.GenerationMemberNumber_id) as CardNumberCount from tbl_GenerationMemberNumber g order by g.GenerationMemberNumber_id");
        }

        /// <summary>Makes CardCount numbers MemberCardmodel + serial (from StartNumber, NumberLength digits) with
        /// the child's category, state and inputer; numbers that exist are skipped. Returns the numbers made.</summary>
        public int AddCode(modGenerationMemberNumber model, modMembershipCardNumber modelChild)
        {
            return MySQLHelper.Execute("insert ignore into tbl_MembershipCardNumber (MemberCardNumber, GenerationMemberNumber_id, "
                + "MemberClassification_id, CardState, Inputer) with recursive n(i) as (select @start union all select i+1 from n "
                + "where i < @start + @count - 1) select concat(@m, lpad(i, @len, '0')), @id, @cls, @state, @inputer from n where @count > 0",
                MySQLHelper.P("@start", model.StartNumber ?? 1), MySQLHelper.P("@count", model.CardCount ?? 0),
                MySQLHelper.P("@m", model.MemberCardmodel ?? ""), MySQLHelper.P("@len", model.NumberLength ?? 8),
                MySQLHelper.P("@id", model.GenerationMemberNumber_id ?? modelChild.GenerationMemberNumber_id),
                MySQLHelper.P("@cls", modelChild.MemberClassification_id ?? model.MemberClassification_id),
                MySQLHelper.P("@state", modelChild.CardState ?? "0"), MySQLHelper.P("@inputer", modelChild.Inputer ?? model.Inputer));
        }

        /// <summary>Saves the setting (new when it has no id) and its card numbers in one transaction; rows written.</summary>
        public int SaveSetting(modGenerationMemberNumber model, List<modMembershipCardNumber> modelList)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                int n;
                if (model.GenerationMemberNumber_id == null)
                {
                    n = s.Insert("tbl_GenerationMemberNumber", model);
                    model.GenerationMemberNumber_id = Convert.ToInt32(s.Scalar("select last_insert_id()"));
                }
                else n = s.Update("tbl_GenerationMemberNumber", model, "GenerationMemberNumber_id");
                foreach (modMembershipCardNumber card in modelList ?? new List<modMembershipCardNumber>())
                {
                    card.GenerationMemberNumber_id = model.GenerationMemberNumber_id;
                    n += s.Insert("tbl_MembershipCardNumber", card);
                }
                s.Commit();
                return n;
            }
        }

        /// <summary>True when the card number is on a card or a member.</summary>
        public bool existMemberCardNumber(string MemberCardNumber)
        {
            return MySQLHelper.Exists("select (select count(*) from tbl_MembershipCardNumber where MemberCardNumber=@no)"
                + " + (select count(*) from tbl_MembershipInfo where MemberCardNumber=@no)", MySQLHelper.P("@no", MemberCardNumber));
        }

        public bool existMemberCardmodel(string MemberCardmodel)
        {
            return MySQLHelper.Exists("select count(*) from tbl_GenerationMemberNumber where MemberCardmodel=@m",
                MySQLHelper.P("@m", MemberCardmodel));
        }

        /// <summary>Adds card numbers typed in by hand, in one transaction; rows written.</summary>
        public int AddManualNumber(List<modMembershipCardNumber> modelList)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                int n = 0;
                foreach (modMembershipCardNumber card in modelList) n += s.Insert("tbl_MembershipCardNumber", card);
                s.Commit();
                return n;
            }
        }
    }
}
