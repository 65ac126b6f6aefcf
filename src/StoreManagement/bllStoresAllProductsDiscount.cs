/*
 * Business layer for store-wide discounts. It picks the MySQL or SQL Server data class from
 * SysCmnVar.DataTag and forwards add, modify, audit, stop, delete and list calls on discount
 * records to it. It also builds the user's visible-field JSON through bllSysuserFiledLimits. Each
 * save method returns the data class's string result as is.
 */
using System;
using System.Data;
using SYS.Interface.StoreManagement;
using SYS.Model.StoreManagement;
using SYS.Cmn;
using SYS.Bll.SysBase;

namespace SYS.Bll.StoreManagement
{
    /// <summary>
    /// 全场折扣
    /// </summary>
    public class bllStoresAllProductsDiscount
    {
        #region  构造函数、析构对象
        private readonly iStoresAllProductsDiscount dacObj;
        /// <summary>
        /// 类：获取Dac层接口对象
        /// </summary>
        public bllStoresAllProductsDiscount()
        {
            string stype = SysCmnVar.DataTag;
            // Upper-casing makes the tag match case-insensitive. Any tag other than MYSQL selects
            // the SQL Server class.
            if (stype.ToUpper() == "MYSQL")
            {
                dacObj = (iStoresAllProductsDiscount)SYS.Factory.StoreManagement.facStoresAllProductsDiscount.CreateObject("MySql.StoreManagement.dacmyStoresAllProductsDiscount"); 
            }
            else
            {
                dacObj = (iStoresAllProductsDiscount)SYS.Factory.StoreManagement.facStoresAllProductsDiscount.CreateObject("MsSql.StoreManagement.dacmsStoresAllProductsDiscount");
            }
        }
        #endregion

        public string GetStoresAllProductsDiscountShowField(string spUserID)
        {
            bllSysuserFiledLimits bll = new bllSysuserFiledLimits();
            // The fixed key sp_StoresAllProductsDiscountShowField selects which field set is read
            // for the given user. A fresh bllSysuserFiledLimits is created on every call.
            string showJson = bll.GetSysUserFiledListJson("sp_StoresAllProductsDiscountShowField", spUserID);
            bll = null;
            return showJson;
        }

      

        //全场折扣
        public string AddStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis)
        {
            // Add, modify, audit and stop all take the same modStoresAllProductsDiscount model and
            // differ only in which data call they make.
            return dacObj.AddStoresAllProductsDiscount(spAllDis);
        }
        //全场折扣
        public string ModifyStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis)
        {
            return dacObj.ModifyStoresAllProductsDiscount(spAllDis);
        }

        //全场折扣
        public string AuditSaveStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis)
        {
            return dacObj.AuditSaveStoresAllProductsDiscount(spAllDis);
        }
        //全场折扣
        public string StopSaveStoresAllProductsDiscount(modStoresAllProductsDiscount spAllDis)
        {
            return dacObj.StopSaveStoresAllProductsDiscount(spAllDis);
        }

        //全场折扣删除
        public string DeleteSaveStoresAllProductsDiscount(string spStoresAllProductsDiscount_id)
        {
            // Delete needs only the discount id, unlike the other save methods, which take the
            // whole model.
            return dacObj.DeleteSaveStoresAllProductsDiscount(spStoresAllProductsDiscount_id);
        }

        /// <summary>
        /// The same model type used for saving also serves as the query filter here.
        /// </summary>
        public DataTable GetStoresAllProductsDiscountDataList(modStoresAllProductsDiscount spOrderQuery)
        {
            return dacObj.GetStoresAllProductsDiscountDataList(spOrderQuery);
        }
    }
}
