using SYS.Cmn.MySqlControl;
using SYS.Interface.GoodsWarehouse;
using SYS.Model.GoodsWarehouse;

namespace MySql.GoodsWarehouse
{
    /// <summary>The product lines of the stock-in and stock-out documents.</summary>
    public class dacmsInOutInventory_products : dacTableList, iInOutInventory_products
    {
        protected override string Table { get { return "tbl_InOutInventory_products"; } }
        protected override string Key { get { return "InOutInventory_products_id"; } }

        public bool Add(modInOutInventory_products model)
        {
            return MySQLHelper.Insert(Table, model) > 0;
        }

        public bool Update(modInOutInventory_products model)
        {
            return MySQLHelper.Update(Table, model, Key) > 0;
        }

        /// <summary>Takes no key: removes the lines whose document no longer exists.</summary>
        public bool Delete()
        {
            return MySQLHelper.Execute("delete from tbl_InOutInventory_products where InOutInventory_id not in (select InOutInventory_id from tbl_InOutInventory)") > 0;
        }

        /// <summary>Takes no key: the line added last.</summary>
        public modInOutInventory_products GetModel()
        {
            return MySQLHelper.GetModel<modInOutInventory_products>("select * from tbl_InOutInventory_products order by InOutInventory_products_id desc limit 1");
        }
    }
}
