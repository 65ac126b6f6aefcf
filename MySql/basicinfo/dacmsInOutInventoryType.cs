/*
 * Keeps stock in/out types in tbl_InOutInventoryType and hides soft-deleted rows from every list
 * through the shared Select text. Add checks that the code is unused before it inserts. Deletes
 * set IsDeleted rather than removing rows, either through Dac.Remove or through a find_in_set
 * update. The list methods add the caller's where text through Dac.And, and GetDataList filters
 * through Dac.Page on the members of the query model.
 */
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;

namespace MySql.basicinfo
{
    /// <summary>Stock in/out types on MariaDB (the name is the one src/ asks for).</summary>
    public class dacmsInOutInventoryType : iInOutInventoryType
    {
        /// <summary>
        /// Every list starts from this text, and it ends in a where clause so that Dac.And and
        /// Dac.Page can add " and ..." conditions to it.
        /// </summary>
        private const string Select = "select * from tbl_InOutInventoryType where IsDeleted='0'";

        /// <summary>-1 code exists, 0 failure, 1 success.</summary>
        public int Add(modInOutInventoryType model)
        {
            // Only live rows count, so a code held only by a deleted type may be used again.
            if (MySQLHelper.Exists("select count(*) from tbl_InOutInventoryType where InventoryTypeCode=@c and IsDeleted='0'", Dac.P("@c", model.InventoryTypeCode)))
                return -1;
            return MySQLHelper.Insert("tbl_InOutInventoryType", model);
        }

        public bool Update(modInOutInventoryType model)
        {
            return MySQLHelper.Update("tbl_InOutInventoryType", model, "InventoryType_id") > 0;
        }

        public int Delete(modInOutInventoryType model)
        {
            // The Inputer column changes only when the model carries one, because Dac.Remove wraps
            // it in ifnull.
            return Dac.Remove("tbl_InOutInventoryType", "InventoryType_id", model.InventoryType_id, model.Inputer);
        }

        /// <summary>Deletes the types of a comma-separated id list.</summary>
        public bool DeleteList(string InventoryType_idlist)
        {
            // replace removes the spaces, so "3, 5" works like "3,5", and find_in_set then matches
            // each id in the list; true when at least one row changed.
            return MySQLHelper.Execute("update tbl_InOutInventoryType set IsDeleted='1' where find_in_set(InventoryType_id, replace(@ids,' ',''))",
                Dac.P("@ids", InventoryType_idlist)) > 0;
        }

        public modInOutInventoryType GetModel(int InventoryType_id)
        {
            // This query has no IsDeleted filter, so a deleted type is still found by its id.
            return MySQLHelper.GetModel<modInOutInventoryType>("select * from tbl_InOutInventoryType where InventoryType_id=@id", Dac.P("@id", InventoryType_id));
        }

        public DataSet GetList(string strWhere)
        {
            return GetList(0, strWhere, "InventoryTypeCode");
        }

        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            // A Top of 0 or less drops the limit clause, though @top is passed either way;
            // filedOrder and strWhere go into the text as given.
            return Dac.Set(MySQLHelper.Query(Select + Dac.And(strWhere) + " order by " + filedOrder + (Top > 0 ? " limit @top" : ""), Dac.P("@top", Top)));
        }

        public int GetRecordCount(string strWhere)
        {
            return System.Convert.ToInt32(MySQLHelper.Scalar("select count(*) from tbl_InOutInventoryType where IsDeleted='0'" + Dac.And(strWhere)));
        }

        /// <summary>Rows startIndex to endIndex (1-based, inclusive) in the given order.</summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // For example, startIndex 11 and endIndex 20 give limit 10 offset 10, which is rows 11
            // to 20. An endIndex below startIndex gives limit 0 and so no rows.
            return Dac.Set(MySQLHelper.Query(Select + Dac.And(strWhere) + " order by " + (string.IsNullOrEmpty(orderby) ? "InventoryType_id desc" : orderby)
                + " limit @n offset @o", Dac.P("@n", System.Math.Max(endIndex - startIndex + 1, 0)), Dac.P("@o", System.Math.Max(startIndex - 1, 0))));
        }

        /// <summary>The types of the query's tag, code and name (empty members do not filter).</summary>
        public DataTable GetDataList(modInOutInventoryType vQueryObj)
        {
            // InventoryTag and InventoryTypeCode match exactly; InventoryTypeName contains "name",
            // so it matches in part.
            return Dac.Page(Select, "InventoryTypeCode", vQueryObj, null, "InventoryTag", "InventoryTypeCode", "InventoryTypeName");
        }
    }
}
