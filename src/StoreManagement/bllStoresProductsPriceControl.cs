/*
 * Business layer for store price control. It selects the data class by SysCmnVar.DataTag and
 * forwards the same-day promotion price query to it. It also returns a user's product-field JSON,
 * read through bllSysuserFiledLimits.
 */
using System;
using System.Data;
using SYS.Interface.StoreManagement;
using SYS.Model.StoreManagement; 
using SYS.Model.ProductsComm;
using SYS.Cmn;
using SYS.Bll.SysBase;

namespace SYS.Bll.StoreManagement
{
    /// <summary>
    /// 价格管理
    /// </summary>
    public class bllStoresProductsPriceControl
    {
        #region  构造函数、析构对象
        /// <summary>
        /// Assigned only in the constructor, so the query method depends on construction having
        /// chosen a data class.
        /// </summary>
        private readonly iStoresProductsPriceControl dacObj;
        /// <summary>
        /// 类：获取Dac层接口对象
        /// </summary>
        public bllStoresProductsPriceControl()
        {
            string stype = SysCmnVar.DataTag;
            // Case-insensitive test for MYSQL; every other tag uses the SQL Server class.
            if (stype.ToUpper() == "MYSQL")
            {
                dacObj = (iStoresProductsPriceControl)SYS.Factory.StoreManagement.facStoresProductsPriceControl.CreateObject("MySql.StoreManagement.dacmyStoresProductsPriceControl");

            }
            else
            {
                dacObj = (iStoresProductsPriceControl)SYS.Factory.StoreManagement.facStoresProductsPriceControl.CreateObject("MsSql.StoreManagement.dacmsStoresProductsPriceControl");
            }
        }
        #endregion

        /// <summary>
        /// 商品价格控制--当天商品促销价格查询
        /// </summary>
        /// <param name="spProductsQuery"></param>
        /// <param name="spPromotionPriceQuery"></param>
        /// <returns></returns>
        public DataTable GetTheDayStoresProductsPromotionPriceDataList(modProductskQuery spProductsQuery, modStoresProductsPromotionPrice spPromotionPriceQuery)
        {
            // Two query models go through together, a product filter and a promotion price filter.
            // How they combine is decided by the data class.
            return dacObj.GetTheDayStoresProductsPromotionPriceDataList(spProductsQuery, spPromotionPriceQuery);
        }

        public string GetStoresProductsPriceControl_ProductField(string spUserID)
        {
            bllSysuserFiledLimits bll = new bllSysuserFiledLimits();
            // The field list key is fixed for this screen, and only the user id varies. A new
            // bllSysuserFiledLimits is created per call.
            string showJson = bll.GetSysUserFiledListJson("sp_StoresProductsPriceControl_ProductField", spUserID);
            bll = null;
            return showJson;
        }
    }
}
