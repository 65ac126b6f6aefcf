using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;

namespace MySql.basicinfo
{
    /// <summary>The customer region tree: custareaID is the tree code, custareaParentID the parent's code ('0' at the top).</summary>
    public class dacmycustomersarea : icustomersarea
    {
        private const string Select = "select * from tbl_customersarea where IsDeleted='0'";

        public bool Add(modcustomersarea model)
        {
            return MySQLHelper.Insert("tbl_customersarea", model) > 0;
        }

        public bool Update(modcustomersarea model)
        {
            return MySQLHelper.Update("tbl_customersarea", model, "custareaID") > 0;
        }

        public int Delete(string custareaID)
        {
            return Dac.Remove("tbl_customersarea", "custareaID", custareaID);
        }

        public modcustomersarea GetModel(string custareaID)
        {
            return MySQLHelper.GetModel<modcustomersarea>("select * from tbl_customersarea where custareaID=@id", Dac.P("@id", custareaID));
        }

        public DataSet GetList(string strWhere)
        {
            return Dac.Set(GetDataTable(strWhere));
        }

        public DataTable GetDataTable(string strWhere)
        {
            return MySQLHelper.Query(Select + Dac.And(strWhere) + " order by custareaID");
        }

        /// <summary>The highest region code of the rows that strSql selects (all when empty); "0" when there is none.</summary>
        public string GetNumber(string strSql)
        {
            return MySQLHelper.Scalar("select max(custareaID) from tbl_customersarea where 1=1" + Dac.And(strSql)) as string ?? "0";
        }

        /// <summary>The highest sibling code (as a number) plus one among the rows that strSql selects; "1" when there is none.</summary>
        public string GetCode(string strSql)
        {
            return MySQLHelper.Scalar("select ifnull(max(cast(custareaID as unsigned)), 0) + 1 from tbl_customersarea where 1=1" + Dac.And(strSql)).ToString();
        }

        /// <summary>Gives the region its new code and parent code, and its children the new parent code.</summary>
        public int UpdateCode(string CustomerareaID, string Customerarea_code, string PCustomerarea_code)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                int n = s.Execute("update tbl_customersarea set custareaID=@c, custareaParentID=@p where custareaID=@id",
                    Dac.P("@c", Customerarea_code), Dac.P("@p", PCustomerarea_code), Dac.P("@id", CustomerareaID));
                s.Execute("update tbl_customersarea set custareaParentID=@c where custareaParentID=@id", Dac.P("@c", Customerarea_code), Dac.P("@id", CustomerareaID));
                s.Commit();
                return n;
            }
        }

        /// <summary>Saves the region under the parent ParentID.</summary>
        public int UpdateList(modcustomersarea vmodcustomersarea, string ParentID)
        {
            vmodcustomersarea.custareaParentID = ParentID;
            return MySQLHelper.Update("tbl_customersarea", vmodcustomersarea, "custareaID");
        }
    }
}
