/*
 * Lists, adds, changes and soft-deletes departments, each of which belongs to an organisation.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.SysBase;
using SYS.Model.SysBase;
using static MySql.SysBase.SysBaseSql;

namespace MySql.SysBase
{
    public class Cdepartment : Idepartment
    {
        public DataTable GetDepartmentDataList()
        {
            // The left join keeps departments whose organisation row is missing, giving them a
            // null TissueName.
            return MySQLHelper.Query("select d.*, t.TissueName from tbl_department d left join tbl_TissueAgency t on t.TissueID=d.TissueID "
                + "where d.IsDeleted='0' order by d.DepartmentID");
        }

        public string DepartmentAdd(Mdepartment spMdepartment)
        {
            return R(MySQLHelper.Insert("tbl_department", spMdepartment));
        }

        public string DepartmentModify(Mdepartment spMdepartment)
        {
            // The update is keyed by DepartmentID.
            return R(MySQLHelper.Update("tbl_department", spMdepartment, "DepartmentID"));
        }

        public string DepartmentDelete(string spdepartmentID)
        {
            // Deletion only marks the row, so lists that filter on IsDeleted hide it.
            return R(MySQLHelper.Execute("update tbl_department set IsDeleted='1' where DepartmentID=@Id", MySQLHelper.P("@Id", spdepartmentID)));
        }
    }
}
