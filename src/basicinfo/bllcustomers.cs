/*
 * Customer records are checked, added, updated, deleted and listed through a data object chosen by
 * database tag. Adds and updates carry a list of brand discount rows with the customer model.
 * GetNumber is the only method that changes a result: it takes the raw number from the data object
 * and pads it.
 */
using System;
using System.Data;
using SYS.Model;
using SYS.Model.basicinfo;
using SYS.Interface.basicinfo;
using SYS.Factory.basicinfo;
using SYS.Cmn;
using System.Collections.Generic;
using SYS.Model.SysPubvar;

namespace SYS.Bll.basicinfo
{
    public class bllcustomers
    {
        /// <summary>
        /// Fixed at construction; every method forwards to it.
        /// </summary>
        private readonly incustomers dal;
        public bllcustomers()
        {
            string DataTag = SysCmnVar.DataTag;
            // MYSQL in any case selects MySql; other tags select MsSql. DataTag must be non-null.
            if (DataTag.ToUpper() == "MYSQL")
                dal = faccustomers.CreateObject("MySql.basicinfo.dacmycustomers");
            else
                dal = faccustomers.CreateObject("MsSql.basicinfo.dacmscustomers");
        }

        /// <summary>
        /// 是否存在编码
        /// </summary>
        public bool ExistCode(string customers_code, string customers_id)
        {
            // Both the candidate code and a customer ID are passed together; the boolean comes
            // straight from the data object.
            return dal.ExistCode(customers_code, customers_id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(modcustomers model, List<modcustomersToProductBrandDisCount> modelList)
        {
            // The customer and its brand discount list go in one call.
            return dal.Add(model, modelList);
        }

        /// <summary>
        /// 得到客户编码的最大三位值
        /// </summary>
        public string GetNumber()
        {
            // The raw number comes from the data object and is formatted here.
            int number = dal.GetNumber("");
            string backtext = "";
            // Left-pads to four characters: 7 becomes 0007, 42 becomes 0042, 512 becomes 0512.
            // Values of 1000 and above stay as they are, and zero or a negative number falls to
            // plain ToString, so 0 stays 0.
            if (number > 0 & number <= 9)
                backtext = "000" + number.ToString();
            else if (number > 9 & number <= 99)
                backtext = "00" + number.ToString();
            else if (number > 99 & number <= 999)
                backtext = "0" + number.ToString();
            else
                backtext = number.ToString();

            return backtext;
        }


        /// <summary>
        /// 修改一条数据
        /// </summary>
        public bool Update(modcustomers model, string lockTag, string StopTag, List<modcustomersToProductBrandDisCount> modelList)
        {
            // The lock and stop tags travel as separate strings beside the model and the discount
            // list.
            return dal.Update(model, lockTag, StopTag, modelList);
        }

        /// <summary>
        /// 删除单位
        /// </summary>
        public int Delete(modcustomers model)
        {
            return dal.Delete(model);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public modcustomers GetModel(string customers_id)
        {
            return dal.GetModel(customers_id);
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        public DataTable GetList(modcustomers model, modDataByPage v_modelPage)
        {
            return dal.GetList(model, v_modelPage);
        }
        /// <summary>
        /// 读取列表显示的字段
        /// </summary>
        public string GetField(string spUserID)
        {
            SysBase.bllSysuserFiledLimits bll = new SysBase.bllSysuserFiledLimits();

            // A new bllSysuserFiledLimits is made on each call, keyed by the customer list field
            // name and the user ID.
            return bll.GetSysUserFiledListJson("sp_customers_field", spUserID);

        }
        /// <summary>
        /// 获得客户各品牌联营折扣
        /// </summary>
        public DataTable GetBrandList(string customers_id)
        {
            // Returns the discount rows for one customer, the same data that Add and Update
            // receive as a list.
            return dal.GetBrandList(customers_id);
        }
    }
}
