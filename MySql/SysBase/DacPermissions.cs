/*
 * Reads the function-menu tree of tab_FuntionMenu one level at a time, and saves and reads which
 * grid fields each user shows per field key. Add hands the saving to dacmySysuserFiledLimits as
 * one comma list per user and key, and GetsysuserFiledLimitsList reads that list back against
 * tbl_FiledConfig.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYS.Cmn.MySqlControl;
using SYS.Interface.SysBase;
using SYS.Model.SysBase;

namespace MySql.SysBase
{
    public class DacPermissions : IPermissions
    {
        /// <summary>The top-level functions of the permission tree.</summary>
        public DataTable GetList()
        {
            return MySQLHelper.Query("select * from tab_FuntionMenu where menuparentid='0' order by MenuOrder");
        }

        public DataTable GetChildList(string PageFunID)
        {
            return MySQLHelper.Query("select * from tab_FuntionMenu where menuparentid=@Id order by MenuOrder", MySQLHelper.P("@Id", PageFunID));
        }

        /// <summary>Saves, per user and key, the listed fields as the shown ones; returns the layouts saved.</summary>
        public int Add(List<modFiledConfig> modelList)
        {
            dacmySysuserFiledLimits limits = new dacmySysuserFiledLimits();
            // Grouping on user and key joins each group's field names into one list, e.g. rows
            // (u1,k,A) and (u1,k,B) give "A,B". Count then counts only the groups whose save
            // returned "1".
            return modelList.GroupBy(m => new { m.UserID, m.FunFieldName }).Count(g => limits.SaveSetShowFieldToSysUserField(new modSysuserFiledLimits
            {
                UserID = g.Key.UserID, FunFieldName = g.Key.FunFieldName, ShowFieldList = string.Join(",", g.Select(m => m.FieldName))
            }) == "1");
        }

        /// <summary>The key's fields, IsShow '1' where the user shows the field.</summary>
        public DataTable GetsysuserFiledLimitsList(modFiledConfig model)
        {
            // The left join keeps every field of the key. When the user has no saved list,
            // ShowFieldList is null and every field reads as shown; otherwise find_in_set tests
            // the field's membership in the comma list.
            return MySQLHelper.Query("select c.FunFieldName, c.FieldName, c.FieldCaption, c.FieldWidth, c.FieldOrder, "
                + "if(l.ShowFieldList is null or find_in_set(c.FieldName, l.ShowFieldList) > 0, '1', '0') as IsShow from tbl_FiledConfig c "
                + "left join tbl_SysuserFiledLimits l on l.FunFieldName=c.FunFieldName and l.UserID=@UserID where c.FunFieldName=@Key order by c.FieldOrder",
                MySQLHelper.P("@UserID", model.UserID), MySQLHelper.P("@Key", model.FunFieldName));
        }
    }
}
