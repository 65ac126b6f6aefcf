/*
 * Keeps customers in tbl_customers together with their per-brand discounts in
 * tbl_customersToProductBrandDisCount. Add and Update both go through Save, which runs the
 * customer write given as a delegate and then, in the same transaction, replaces all discount rows
 * of that customer. ExistCode checks codes and GetNumber proposes the next one. GetBrandList lists
 * every live brand with this customer's discount on it.
 */
using System.Collections.Generic;
using System.Data;
using SYS.Cmn.MySqlControl;
using SYS.Interface.basicinfo;
using SYS.Model.basicinfo;
using SYS.Model.SysPubvar;

namespace MySql.basicinfo
{
    public class dacmycustomers : incustomers
    {
        /// <summary>Is the code used by a customer other than customers_id.</summary>
        public bool ExistCode(string customers_code, string customers_id)
        {
            // ifnull turns a null customers_id into '', so for a new customer every live holder of
            // the code counts.
            return MySQLHelper.Exists("select count(*) from tbl_customers where customers_code=@c and customers_id<>ifnull(@id,'') and IsDeleted='0'",
                Dac.P("@c", customers_code), Dac.P("@id", customers_id));
        }

        /// <summary>The customer and its brand discounts, in one transaction.</summary>
        public bool Add(modcustomers model, List<modcustomersToProductBrandDisCount> modelList)
        {
            // customers_id must already be set on the model, because Save keys the discount rows
            // on it and the insert does not read an id back.
            return Save(model, modelList, s => s.Insert("tbl_customers", model));
        }

        /// <summary>The next number: one more than the highest numeric code.</summary>
        public int GetNumber(string s0)
        {
            // For example, codes "0007", "12" and "A3" cast to 7, 12 and 0, which gives 13; with
            // no rows the result is 1. Deleted customers count too.
            return System.Convert.ToInt32(MySQLHelper.Scalar("select ifnull(max(cast(customers_code as unsigned)), 0) + 1 from tbl_customers where 1=1" + Dac.And(s0)));
        }

        /// <summary>Saves the customer with its lock and stop tags and replaces its brand discounts.</summary>
        public bool Update(modcustomers model, string lockTag, string StopTag, List<modcustomersToProductBrandDisCount> modelList)
        {
            // The tags given as arguments overwrite whatever the model carried.
            model.customers_lock = lockTag;
            model.customers_stop = StopTag;
            return Save(model, modelList, s => s.Update("tbl_customers", model, "customers_id"));
        }

        private static bool Save(modcustomers model, List<modcustomersToProductBrandDisCount> list, System.Func<MySqlSession, int> write)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                // When the customer write changes no row, false is returned before any discount is
                // touched, and Commit is never reached.
                if (write(s) == 0) return false;
                // A replacement: discounts left out of the list are removed, and a null list
                // clears them all.
                s.Execute("delete from tbl_customersToProductBrandDisCount where customers_id=@id", Dac.P("@id", model.customers_id));
                foreach (modcustomersToProductBrandDisCount d in list ?? new List<modcustomersToProductBrandDisCount>())
                {
                    // Each discount takes the customer's id, whatever id it held before.
                    d.customers_id = model.customers_id;
                    s.Insert("tbl_customersToProductBrandDisCount", d);
                }
                s.Commit();
                return true;
            }
        }

        public int Delete(modcustomers model)
        {
            return Dac.Remove("tbl_customers", "customers_id", model.customers_id, model.Inputer);
        }

        public modcustomers GetModel(string customers_id)
        {
            // No IsDeleted filter here, so a deleted customer is still found by its id.
            return MySQLHelper.GetModel<modcustomers>("select * from tbl_customers where customers_id=@id", Dac.P("@id", customers_id));
        }

        public DataTable GetList(modcustomers model, modDataByPage v_modelPage)
        {
            // customers_name matches in part; the code, group, area, city, lock and stop members
            // match exactly.
            return Dac.Page("select c.*, g.customers_groups_name, a.custareaName from tbl_customers c "
                + "left join tbl_customersgroups g on g.customers_groups_id=c.customersgroups_id left join tbl_customersarea a on a.custareaID=c.custareaID "
                + "where c.IsDeleted='0'", "c.customers_code", model, v_modelPage,
                "c.customers_code", "c.customers_name", "c.customersgroups_id", "c.custareaID", "c.customers_city", "c.customers_lock", "c.customers_stop");
        }

        /// <summary>Every brand with the customer's discount on it (1 where none is set).</summary>
        public DataTable GetBrandList(string customers_id)
        {
            // The customer condition sits in the join rather than in the where clause, so brands
            // without a discount for this customer still appear, with DisCount 1.
            return MySQLHelper.Query("select b.ProductBrand_id, b.ProductBrand_name, ifnull(d.DisCount, 1) DisCount from tbl_ProductBrand b "
                + "left join tbl_customersToProductBrandDisCount d on d.ProductBrand_id=b.ProductBrand_id and d.customers_id=@id "
                + "where b.IsDeleted='0' order by b.ProductBrand_id", Dac.P("@id", customers_id));
        }
    }
}
