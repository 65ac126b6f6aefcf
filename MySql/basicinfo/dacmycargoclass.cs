using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;

namespace MySql.basicinfo
{
    /// <summary>The category tree: CategoriesID is the tree code ('01', '0101' ...), cargoclass_parentid the parent's cargoclass_id.</summary>
    public class dacmycargoclass : incargoclass
    {
        public DataTable GetAllCargoclassProductsDataList()
        {
            return GetTableAll("");
        }

        /// <summary>"1" when a category other than spCid has the code, deleted ones too, else "0".</summary>
        public string IsExistsCategoriesID(string spCategoriesID, string spCid)
        {
            return MySQLHelper.Exists("select count(*) from tbl_cargoclass where CategoriesID=@cat and cargoclass_id<>ifnull(@id,'')",
                Dac.P("@cat", spCategoriesID), Dac.P("@id", spCid)) ? "1" : "0";
        }

        public string AddCargoclass(modcargoclass spModcargoclass)
        {
            return Dac.Ok(MySQLHelper.Insert("tbl_cargoclass", spModcargoclass));
        }

        /// <summary>Saves the category, keeping its code.</summary>
        public string ModifyCargoclass(modcargoclass spModcargoclass)
        {
            string code = spModcargoclass.CategoriesID;
            spModcargoclass.CategoriesID = null;
            try { return Dac.Ok(MySQLHelper.Update("tbl_cargoclass", spModcargoclass, "cargoclass_id")); }
            finally { spModcargoclass.CategoriesID = code; }
        }

        /// <summary>Saves the category with its new code; its sub-categories take the new code as their prefix.</summary>
        public string ModifyCargoclassAndCategoriesID(modcargoclass spModcargoclass)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                s.Execute("update tbl_cargoclass c join tbl_cargoclass o on o.cargoclass_id=@id set c.CategoriesID=concat(ifnull(@cat, o.CategoriesID), substring(c.CategoriesID, length(o.CategoriesID)+1)) "
                    + "where c.CategoriesID like concat(o.CategoriesID,'_%')", Dac.P("@id", spModcargoclass.cargoclass_id), Dac.P("@cat", spModcargoclass.CategoriesID));
                int n = s.Update("tbl_cargoclass", spModcargoclass, "cargoclass_id");
                s.Commit();
                return Dac.Ok(n);
            }
        }

        /// <summary>Marks the category and its sub-categories deleted; "0" and nothing deleted while products use them.</summary>
        public string DeleteCargoclass(string spCid, string spCategoriesID, string spInputer)
        {
            if (IsCargoclassExistsProducts(spCid, spCategoriesID) == "1") return "0";
            return Dac.Ok(MySQLHelper.Execute("update tbl_cargoclass set IsDeleted='1', Inputer=@i where cargoclass_id=@id or CategoriesID like concat(@cat,'_%')",
                Dac.P("@id", spCid), Dac.P("@cat", spCategoriesID), Dac.P("@i", spInputer)));
        }

        /// <summary>"1" when a product is in the category or one of its sub-categories, else "0".</summary>
        public string IsCargoclassExistsProducts(string spCid, string spCategoriesID)
        {
            return MySQLHelper.Exists("select count(*) from tbl_products p join tbl_cargoclass c on c.cargoclass_id=p.cargoclass_id "
                + "where p.IsDeleted='0' and (c.cargoclass_id=@id or c.CategoriesID like concat(@cat,'_%'))", Dac.P("@id", spCid), Dac.P("@cat", spCategoriesID)) ? "1" : "0";
        }

        public DataTable GetTableAll(string strWhere)
        {
            return MySQLHelper.Query("select * from tbl_cargoclass where IsDeleted='0'" + Dac.And(strWhere) + " order by CategoriesID");
        }
    }
}
