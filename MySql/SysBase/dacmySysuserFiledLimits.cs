/*
 * Works out which grid fields a user sees for a field key. It combines the key's fields in
 * tbl_FiledConfig with the user's comma list of shown fields in tbl_SysuserFiledLimits. Fields and
 * ShownFields read the two tables, and the public readers combine them, treating a missing user
 * row as "show every field". Saving replaces the user's list for that key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.SysBase;
using SYS.Model.SysBase;

namespace MySql.SysBase
{
    public class dacmySysuserFiledLimits : iSysuserFiledLimits
    {
        private static DataTable Fields(string key)
        {
            return MySQLHelper.Query("select FieldName, FieldCaption, FieldWidth from tbl_FiledConfig where FunFieldName=@Key order by FieldOrder",
                MySQLHelper.P("@Key", key));
        }

        /// <summary>
        /// The public readers treat a null result here as "show all".
        /// </summary>
        private static string ShownFields(string key, string userId)
        {
            return (string)MySQLHelper.Scalar("select ShowFieldList from tbl_SysuserFiledLimits where UserID=@UserID and FunFieldName=@Key",
                MySQLHelper.P("@UserID", userId), MySQLHelper.P("@Key", key));
        }

        /// <summary>The key's columns, less those that the user has hidden.</summary>
        public string GetSysUserFiledListJson(string spFunFieldName, string spUserID)
        {
            DataTable dt = Fields(spFunFieldName);
            string shown = ShownFields(spFunFieldName, spUserID);
            if (shown != null)
            {
                List<string> list = new List<string>(shown.Split(','));
                // Select() returns a separate array, so removing rows from dt inside the loop does
                // not disturb the iteration. Names compare exactly and Split does not trim: the
                // list "A,B" keeps fields A and B and drops C, but "A, B" would not match B.
                foreach (DataRow row in dt.Select())
                    if (!list.Contains(row["FieldName"].ToString())) dt.Rows.Remove(row);
            }
            return MySQLHelper.ToJson(dt);
        }

        public string GetSysUserFiledListJson(string spFunFieldName)
        {
            return MySQLHelper.ToJson(Fields(spFunFieldName));
        }

        /// <summary>The user's setting for the key; all of the key's columns where the user has saved none.</summary>
        public modSysuserFiledLimits GetSetShowFiledToSysUserFiledListJson(string spFunFieldName, string spUserID)
        {
            string shown = ShownFields(spFunFieldName, spUserID);
            if (shown == null)
            {
                List<string> all = new List<string>();
                // Fields orders by FieldOrder, so the default list follows display order.
                foreach (DataRow row in Fields(spFunFieldName).Rows) all.Add(row["FieldName"].ToString());
                shown = string.Join(",", all);
            }
            return new modSysuserFiledLimits { UserID = spUserID, FunFieldName = spFunFieldName, ShowFieldList = shown };
        }

        public string SaveSetShowFieldToSysUserField(modSysuserFiledLimits spSysuserFiled)
        {
            // Inputer falls back to the user's own id when unset; replace into overwrites a row
            // that clashes on a key instead of failing.
            int n = MySQLHelper.Execute("replace into tbl_SysuserFiledLimits (UserID, FunFieldName, ShowFieldList, Inputer, InputTime) "
                + "values (@UserID, @FunFieldName, @ShowFieldList, @Inputer, now())",
                MySQLHelper.P("@UserID", spSysuserFiled.UserID), MySQLHelper.P("@FunFieldName", spSysuserFiled.FunFieldName),
                MySQLHelper.P("@ShowFieldList", spSysuserFiled.ShowFieldList), MySQLHelper.P("@Inputer", spSysuserFiled.Inputer ?? spSysuserFiled.UserID));
            // replace can report 2 affected rows when it overwrites, which still gives "1".
            return n > 0 ? "1" : "0";
        }
    }
}
