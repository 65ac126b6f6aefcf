/*
 * Keeps the organisation tree in tbl_TissueAgency, where each row names its parent in
 * TissueParentID. Lists join each row to its parent to show the parent's name. Deletion is soft
 * and is separate from TissueAgencyIsDeleteAllow, which checks for remaining references.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.SysBase;
using SYS.Model.SysBase;
using static MySql.SysBase.SysBaseSql;

namespace MySql.SysBase
{
    public class CTissueAgency : ITissueAgency
    {
        /// <summary>
        /// The self-join adds the parent's name, which is null at the top of the tree. Deleted
        /// children are skipped, but their parent's name is still shown.
        /// </summary>
        private const string ListSql = "select t.*, p.TissueName as TissueParentName from tbl_TissueAgency t "
            + "left join tbl_TissueAgency p on p.TissueID=t.TissueParentID where t.IsDeleted='0'";

        public DataTable GetTissueAgencyDataList()
        {
            return MySQLHelper.Query(ListSql + " order by t.TissueID");
        }

        public DataTable GetTissueAgencyQueryDataList(MTissueAgency spMTissueAgency)
        {
            // A null query means no filters, so every live organisation is returned.
            MTissueAgency m = spMTissueAgency ?? new MTissueAgency();
            StringBuilder sql = new StringBuilder(ListSql);
            List<MySqlParameter> ps = new List<MySqlParameter>();
            // Only the name filter passes true to And.
            And(sql, ps, "t.TissueID", m.TissueID);
            And(sql, ps, "t.TissueName", m.TissueName, true);
            And(sql, ps, "t.TissueParentID", m.TissueParentID);
            And(sql, ps, "t.TissueType", m.TissueType);
            return MySQLHelper.Query(sql.Append(" order by t.TissueID").ToString(), ps.ToArray());
        }

        public string TissueAgencyAdd(MTissueAgency spMTissueAgency)
        {
            // R turns the insert count into the string result.
            return R(MySQLHelper.Insert("tbl_TissueAgency", spMTissueAgency));
        }

        public string TissueAgencyModify(MTissueAgency spMTissueAgency)
        {
            // The update is keyed by TissueID.
            return R(MySQLHelper.Update("tbl_TissueAgency", spMTissueAgency, "TissueID"));
        }

        /// <summary>"1" when no user, employee, department, warehouse or child organisation belongs to it any more, else "0".</summary>
        public string TissueAgencyIsDeleteAllow(string spTissueID)
        {
            // Adds five counts of live references: users, employees, departments, warehouses and
            // child organisations. For example, 0+0+1+0+0 = 1 means one department still uses it,
            // so delete is refused.
            bool used = MySQLHelper.Exists("select (select count(*) from tbl_sysuser where TissueID=@Id and IsDeleted='0')"
                + " + (select count(*) from tbl_EmployeesUser where TissueID=@Id and IsDeleted='0')"
                + " + (select count(*) from tbl_department where TissueID=@Id and IsDeleted='0')"
                + " + (select count(*) from tbl_storage where TissueID=@Id and IsDeleted='0')"
                + " + (select count(*) from tbl_TissueAgency where TissueParentID=@Id and IsDeleted='0')", MySQLHelper.P("@Id", spTissueID));
            return used ? "0" : "1";
        }

        /// <summary>"1" deleted; "0" when not found.</summary>
        public string TissueAgencyDelete(string spTissueID)
        {
            // The delete does not check references itself; callers rely on
            // TissueAgencyIsDeleteAllow for that.
            return R(MySQLHelper.Execute("update tbl_TissueAgency set IsDeleted='1' where TissueID=@Id", MySQLHelper.P("@Id", spTissueID)));
        }
    }
}
