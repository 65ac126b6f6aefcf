using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.GoodsWarehouse;
using SYS.Model.GoodsWarehouse;
using SYS.Model.ProductsComm;
using MySql.ProductsComm;

namespace MySql.GoodsWarehouse
{
    /// <summary>
    /// Stock-in (InOutInventoryTag '1') and stock-out ('2') documents; status InOutInventoryauditResult '0' new,
    /// '1' submitted, '2' confirmed. Confirming moves the stock, undoing a confirmed document moves it back.
    /// </summary>
    public class dacmsInOutInventory : dacTableList, iInOutInventory
    {
        protected override string Table { get { return "tbl_InOutInventory"; } }
        protected override string Key { get { return "InOutInventory_id"; } }

        private static void SaveLines(MySqlSession s, string id, IList<modInOutInventory_products> lines)
        {
            s.Execute("delete from tbl_InOutInventory_products where InOutInventory_id=@id", MySQLHelper.P("@id", id));
            if (lines == null) return;
            foreach (modInOutInventory_products line in lines)
            {
                line.InOutInventory_id = id;
                line.InOutInventory_products_id = null;
                s.Insert("tbl_InOutInventory_products", line);
            }
        }

        /// <summary>Header and lines in one transaction; a missing id is given one (written back to the model).</summary>
        public bool Add(modInOutInventory model, IList<modInOutInventory_products> spProductList)
        {
            if (string.IsNullOrEmpty(model.InOutInventory_id)) model.InOutInventory_id = NewId("IO");
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                s.Insert(Table, model);
                SaveLines(s, model.InOutInventory_id, spProductList);
                s.Commit();
            }
            return true;
        }

        /// <summary>Header and lines; the lines are replaced.</summary>
        public bool Update(modInOutInventory model, IList<modInOutInventory_products> spProductList)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                if (s.Update(Table, model, Key) == 0) return false;
                SaveLines(s, model.InOutInventory_id, spProductList);
                s.Commit();
            }
            return true;
        }

        /// <summary>Removes header and lines.</summary>
        public bool Delete(modInOutInventory model)
        {
            return MySQLHelper.Execute("delete h, l from tbl_InOutInventory h left join tbl_InOutInventory_products l on l.InOutInventory_id=h.InOutInventory_id "
                + "where h.InOutInventory_id=@id", MySQLHelper.P("@id", model.InOutInventory_id)) > 0;
        }

        /// <summary>The latest document entered.</summary>
        public modInOutInventory GetModel()
        {
            return MySQLHelper.GetModel<modInOutInventory>("select * from tbl_InOutInventory order by InputTime desc, InOutInventory_id desc limit 1");
        }

        /// <summary>Per warehouse and product of the model's documents (id, organisation, warehouse, type): confirmed in, out and the stock.</summary>
        public DataTable GetDataList(modInOutInventory model)
        {
            List<MySqlParameter> ps = new List<MySqlParameter>();
            string where = Filter(new modInOutInventory { InOutInventory_id = model?.InOutInventory_id, TissueID = model?.TissueID,
                storage_id = model?.storage_id, InOutInventoryType = model?.InOutInventoryType }, "h", ps);
            return MySQLHelper.Query("select h.storage_id, l.products_id, p.products_encode, p.products_name, "
                + "sum(if(h.InOutInventoryTag='1',l.InOutNumber,0)) InNumber, sum(if(h.InOutInventoryTag='2',l.InOutNumber,0)) OutNumber, "
                + "ifnull(max(sd.stocksdetail_Number),0) stocksdetail_Number from tbl_InOutInventory h "
                + "join tbl_InOutInventory_products l on l.InOutInventory_id=h.InOutInventory_id "
                + "left join tbl_products p on p.products_id=l.products_id "
                + "left join tbl_stocksdetail sd on sd.storage_id=h.storage_id and sd.products_id=l.products_id "
                + "where h.InOutInventoryauditResult='2'" + where + " group by h.storage_id, l.products_id order by h.storage_id, l.products_id", ps.ToArray());
        }

        /// <summary>Products of the filter with prices and the stock of its warehouse (spPriceMonth is not used).</summary>
        public DataTable GetSelectProductsDataList(modProductskQuery spProductsQuery, string spPriceMonth)
        {
            return DacProductsComm.ProductsWithStock(spProductsQuery, false);
        }

        /// <summary>Products in stock in the filter's warehouse, to pick for a stock-out.</summary>
        public DataTable DataTableGetSelectProducts(modProductskQuery spProductsQuery)
        {
            return DacProductsComm.ProductsWithStock(spProductsQuery, true);
        }

        /// <summary>
        /// InventoryTag "1" submits a new document, "2" confirms it (and moves the stock), "0" undoes it back to new
        /// (moving the stock back if it was confirmed). 1 on success, 0 for an unknown document or a "1" or "2" on a confirmed one.
        /// </summary>
        public int AuditData(modInOutInventory model, string InventoryTag)
        {
            using (MySqlSession s = MySQLHelper.BeginTransaction())
            {
                MySqlParameter id = MySQLHelper.P("@id", model.InOutInventory_id);
                DataTable dt = s.Query("select InOutInventoryTag, InOutInventoryauditResult from tbl_InOutInventory where InOutInventory_id=@id for update", id);
                if (dt.Rows.Count == 0) return 0;
                string tag = dt.Rows[0][0].ToString(), status = dt.Rows[0][1].ToString();
                if (InventoryTag != "0" && status == "2") return 0;
                if (InventoryTag == "2" || status == "2")
                {
                    int sign = (tag == "1" ? 1 : -1) * (InventoryTag == "2" ? 1 : -1);
                    AddStock(s, "select h.storage_id, l.products_id, sum(l.InOutNumber)*@sign, max(l.products_SstockPrice) from tbl_InOutInventory h "
                        + "join tbl_InOutInventory_products l on l.InOutInventory_id=h.InOutInventory_id where h.InOutInventory_id=@id "
                        + "group by h.storage_id, l.products_id", tag == "1" && InventoryTag == "2", id, MySQLHelper.P("@sign", sign));
                }
                s.Execute("update tbl_InOutInventory set InOutInventoryauditResult=@st, InOutInventoryauditMan=@man, "
                    + "InOutInventoryauditTime=date_format(now(),'%Y-%m-%d %H:%i:%s') where InOutInventory_id=@id", id,
                    MySQLHelper.P("@st", InventoryTag), MySQLHelper.P("@man", model.InOutInventoryauditMan ?? model.Inputer));
                s.Commit();
                return 1;
            }
        }

        /// <summary>The product's stock quantity in the warehouse (InOutInventory_id is not needed for it).</summary>
        public int ProductsCount(string storage_id, string products_id, string InOutInventory_id)
        {
            return Convert.ToInt32(MySQLHelper.Scalar("select floor(stocksdetail_Number) from tbl_stocksdetail where storage_id=@s and products_id=@p",
                MySQLHelper.P("@s", storage_id), MySQLHelper.P("@p", products_id)) ?? 0);
        }
    }
}
