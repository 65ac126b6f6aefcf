/*
 * Maintains the system parameter rows of tbl_tsysconfig. It checks existence by SconId or sconNO,
 * inserts and updates rows singly or as one transaction per list, deletes by id or by comma list,
 * and reads by number, by data type or by a caller's condition. GetSysconfigDataSelect reads one
 * data type through GetSysconfigData and passes the rows to MySQLHelper.ToOptions with the
 * sconValue and sconName columns.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYS.Cmn.MySqlControl;
using SYS.Interface.SysBase;
using SYS.Model.SysBase;

namespace MySql.SysBase
{
    public class DacTsysconfig : ITsysconfig
    {
        public bool Exists(int SconId)
        {
            return MySQLHelper.Exists("select count(*) from tbl_tsysconfig where SconId=@Id", MySQLHelper.P("@Id", SconId));
        }

        public bool ExistsBySconNO(int sconNO)
        {
            return MySQLHelper.Exists("select count(*) from tbl_tsysconfig where sconNO=@No", MySQLHelper.P("@No", sconNO));
        }

        public int Add(ModeTsysconfig model)
        {
            return MySQLHelper.Insert("tbl_tsysconfig", model);
        }

        public int Add(IList<ModeTsysconfig> listModel)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // Sum runs every insert before Commit; an exception from any insert skips the
                // Commit.
                int n = listModel.Sum(m => s.Insert("tbl_tsysconfig", m));
                s.Commit();
                return n;
            }
        }

        public int Update(ModeTsysconfig model)
        {
            // The row to change is found by SconId.
            return MySQLHelper.Update("tbl_tsysconfig", model, "SconId");
        }

        public int Update(IList<ModeTsysconfig> listModel)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                int n = listModel.Sum(m => s.Update("tbl_tsysconfig", m, "SconId"));
                s.Commit();
                return n;
            }
        }

        public bool Delete(int sconId)
        {
            // True when at least one row was removed; an unknown id gives false.
            return MySQLHelper.Execute("delete from tbl_tsysconfig where SconId=@Id", MySQLHelper.P("@Id", sconId)) > 0;
        }

        /// <summary>sconIdlist: a comma list of SconId, as the caller builds it.</summary>
        public bool DeleteList(string sconIdlist)
        {
            // Spaces are stripped, so "3, 5" acts like "3,5". find_in_set is 0 for any SconId not
            // in the list, so only listed rows go, and an empty list deletes nothing and returns
            // false.
            return MySQLHelper.Execute("delete from tbl_tsysconfig where find_in_set(SconId, replace(@list, ' ', ''))", MySQLHelper.P("@list", sconIdlist)) > 0;
        }

        public DataTable GetList(string strWhere)
        {
            // A blank strWhere drops the where clause, so every row comes back ordered by sconNO;
            // otherwise strWhere is a bare condition without a leading "and".
            return MySQLHelper.Query("select * from tbl_tsysconfig" + (string.IsNullOrWhiteSpace(strWhere) ? "" : " where " + strWhere) + " order by sconNO");
        }

        public DataTable GetConfigParameters(string sconNO)
        {
            return MySQLHelper.Query("select * from tbl_tsysconfig where sconNO=@No", MySQLHelper.P("@No", sconNO));
        }

        /// <summary>The parameters of one data type.</summary>
        public DataTable GetSysconfigData(string dataTypeNo)
        {
            return MySQLHelper.Query("select * from tbl_tsysconfig where dataTypeNo=@Type order by sconNO", MySQLHelper.P("@Type", dataTypeNo));
        }

        public string GetSysconfigDataSelect(string dataTypeNo)
        {
            return MySQLHelper.ToOptions(GetSysconfigData(dataTypeNo), "sconValue", "sconName");
        }
    }
}
