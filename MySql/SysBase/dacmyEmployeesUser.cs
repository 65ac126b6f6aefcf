/*
 * Queries and maintains the employee rows of tbl_EmployeesUser, where IsDeleted '0' marks a
 * current row and deleting only sets the flag to '1'. The list query joins organisation and
 * department names and adds one parameterised condition per filled filter member through
 * SysBaseSql.And. Adding and editing first check the employee id and job number for clashes, then
 * report the outcome through R as "1" or "0".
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
    public class dacmyEmployeesUser : iEmployeesUser
    {
        public DataTable GetEmployeesUserDataList(modEmployeesUser spMsysuser)
        {
            // A null filter becomes an empty model, which adds no conditions, so all current
            // employees are listed.
            modEmployeesUser m = spMsysuser ?? new modEmployeesUser();
            StringBuilder sql = new StringBuilder("select e.*, t.TissueName, d.DepartmentName from tbl_EmployeesUser e "
                + "left join tbl_TissueAgency t on t.TissueID=e.TissueID left join tbl_department d on d.DepartmentID=e.DepartmentID where e.IsDeleted='0'");
            List<MySqlParameter> ps = new List<MySqlParameter>();
            // Id and name match as substrings; job number, organisation and department must match
            // exactly.
            And(sql, ps, "e.EmployeeID", m.EmployeeID, true);
            And(sql, ps, "e.EmployeeName", m.EmployeeName, true);
            And(sql, ps, "e.EmployeeJobNum", m.EmployeeJobNum);
            And(sql, ps, "e.TissueID", m.TissueID);
            And(sql, ps, "e.DepartmentID", m.DepartmentID);
            return MySQLHelper.Query(sql.Append(" order by e.EmployeeID").ToString(), ps.ToArray());
        }

        public bool Exists(string spEmployeeID)
        {
            // Deleted rows count too, so an id once used stays taken; the job-number check looks
            // at current rows only.
            return MySQLHelper.Exists("select count(*) from tbl_EmployeesUser where EmployeeID=@Id", MySQLHelper.P("@Id", spEmployeeID));
        }

        public bool IsExistsEmployeeJobNum(string spJobNum)
        {
            return MySQLHelper.Exists("select count(*) from tbl_EmployeesUser where EmployeeJobNum=@JobNum and IsDeleted='0'", MySQLHelper.P("@JobNum", spJobNum));
        }

        public string GetMaxEmployeeID()
        {
            // The highest id over all rows, deleted ones included, unlike GetMaxEmployeeJobNum.
            return (string)MySQLHelper.Scalar("select max(EmployeeID) from tbl_EmployeesUser");
        }

        public string GetMaxEmployeeJobNum()
        {
            return (string)MySQLHelper.Scalar("select max(EmployeeJobNum) from tbl_EmployeesUser where IsDeleted='0'");
        }

        /// <summary>"1" added, "-1" the employee id exists, "-2" the job number is taken.</summary>
        public string EmployeesUserAdd(modEmployeesUser spMsysuser)
        {
            if (Exists(spMsysuser.EmployeeID)) return "-1";
            // An empty job number skips the clash check.
            if (!string.IsNullOrEmpty(spMsysuser.EmployeeJobNum) && IsExistsEmployeeJobNum(spMsysuser.EmployeeJobNum)) return "-2";
            return R(MySQLHelper.Insert("tbl_EmployeesUser", spMsysuser));
        }

        /// <summary>"1" saved, "-2" the job number belongs to another employee.</summary>
        public string EmployeesUserModify(modEmployeesUser spMsysuser)
        {
            // Excluding the employee's own id lets an unchanged job number be saved again.
            if (MySQLHelper.Exists("select count(*) from tbl_EmployeesUser where EmployeeJobNum=@JobNum and EmployeeID<>@Id and IsDeleted='0'",
                MySQLHelper.P("@JobNum", spMsysuser.EmployeeJobNum), MySQLHelper.P("@Id", spMsysuser.EmployeeID))) return "-2";
            return R(MySQLHelper.Update("tbl_EmployeesUser", spMsysuser, "EmployeeID"));
        }

        public string EmployeesUserDelete(string spEmployeeID)
        {
            // The row stays in place and keeps its id reserved for Exists; "0" when no row
            // matched.
            return R(MySQLHelper.Execute("update tbl_EmployeesUser set IsDeleted='1' where EmployeeID=@Id", MySQLHelper.P("@Id", spEmployeeID)));
        }
    }
}
