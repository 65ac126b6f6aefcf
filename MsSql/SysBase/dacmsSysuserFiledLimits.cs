using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SYS.Cmn.MsSqlControl;
using SYS.Cmn.MySqlControl;
using SYS.Interface.SysBase;
using SYS.Model.SysBase;

namespace MsSql.SysBase
{
    /// <summary>
    /// Field layouts on SQL Server (tbl_FiledConfig, and tbl_SysuserFiledLimits for what a user shows), through SQLServerHelper.
    /// </summary>
    public class dacmsSysuserFiledLimits : iSysuserFiledLimits
    {
        private static DataTable Fields(string key)
        {
            return SQLServerHelper.Query_DataTable("select FieldName, FieldCaption, FieldWidth from tbl_FiledConfig where FunFieldName=@Key order by FieldOrder",
                new[] { new SqlParameter("@Key", (object)key ?? DBNull.Value) });
        }

        /// <summary>The user's saved comma list of shown fields for the key, null when there is none.</summary>
        private static string Shown(string key, string userId)
        {
            DataTable dt = SQLServerHelper.Query_DataTable("select ShowFieldList from tbl_SysuserFiledLimits where UserID=@UserID and FunFieldName=@Key",
                new[] { new SqlParameter("@UserID", (object)userId ?? DBNull.Value), new SqlParameter("@Key", (object)key ?? DBNull.Value) });
            return dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value ? dt.Rows[0][0].ToString() : null;
        }

        /// <summary>The key's columns, less those that the user has hidden.</summary>
        public string GetSysUserFiledListJson(string spFunFieldName, string spUserID)
        {
            DataTable dt = Fields(spFunFieldName);
            string shown = Shown(spFunFieldName, spUserID);
            if (shown != null)
                foreach (DataRow row in dt.Select().Where(r => !shown.Split(',').Contains(r["FieldName"].ToString()))) dt.Rows.Remove(row);
            return MySQLHelper.ToJson(dt);
        }

        public string GetSysUserFiledListJson(string spFunFieldName)
        {
            return MySQLHelper.ToJson(Fields(spFunFieldName));
        }

        /// <summary>The user's setting for the key; all of the key's columns where the user has saved none.</summary>
        public modSysuserFiledLimits GetSetShowFiledToSysUserFiledListJson(string spFunFieldName, string spUserID)
        {
            string shown = Shown(spFunFieldName, spUserID)
                ?? string.Join(",", Fields(spFunFieldName).AsEnumerable().Select(r => r["FieldName"].ToString()));
            return new modSysuserFiledLimits { UserID = spUserID, FunFieldName = spFunFieldName, ShowFieldList = shown };
        }

        /// <summary>Keeps the user's shown fields for the key, replacing what was saved; "1" saved, else "0".</summary>
        public string SaveSetShowFieldToSysUserField(modSysuserFiledLimits spSysuserFiled)
        {
            int n = SQLServerHelper.ExecuteSql("update tbl_SysuserFiledLimits set ShowFieldList=@List, Inputer=@Inputer, InputTime=CURRENT_TIMESTAMP "
                + "where UserID=@UserID and FunFieldName=@Key; insert into tbl_SysuserFiledLimits (UserID, FunFieldName, ShowFieldList, Inputer, InputTime) "
                + "select @UserID, @Key, @List, @Inputer, CURRENT_TIMESTAMP where not exists "
                + "(select 1 from tbl_SysuserFiledLimits where UserID=@UserID and FunFieldName=@Key)",
                new[] { new SqlParameter("@UserID", (object)spSysuserFiled.UserID ?? DBNull.Value), new SqlParameter("@Key", (object)spSysuserFiled.FunFieldName ?? DBNull.Value),
                    new SqlParameter("@List", (object)spSysuserFiled.ShowFieldList ?? DBNull.Value),
                    new SqlParameter("@Inputer", (object)spSysuserFiled.Inputer ?? (object)spSysuserFiled.UserID ?? DBNull.Value) });
            return n > 0 ? "1" : "0";
        }
    }
}
