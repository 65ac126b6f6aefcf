/*
 * Business-layer facade for inventory queries covering current stock, inbound records and outbound
 * records. Data lists come from a data-access object chosen once in the constructor by the global
 * data tag. Each Show-field method builds a fresh bllSysuserFiledLimits and reads a JSON field
 * list under a fixed key. The list methods and field methods are independent of one another, so a
 * page can fetch fields and data in any order.
 */
using System;
using System.Data;
using SYS.Cmn;
using SYS.Bll.SysBase;
using SYS.Model.ProductsComm;

namespace SYS.Bll.GoodsWarehouse
{
    public class bllMerchandiseInventoryQuery
    {


        /// <summary>
        /// Readonly query object fixed at construction and shared by the three list methods.
        /// </summary>
        private readonly SYS.Interface.GoodsWarehouse.iMerchandiseInventoryQuery dac;
        public bllMerchandiseInventoryQuery()
        {
            string SysDataTag = SysCmnVar.DataTag;

            // The match ignores case. Only "MYSQL" selects MySql and every other value selects
            // MsSql; ToUpper throws if the tag is null.
            if (SysDataTag.ToUpper() == "MYSQL")
            {
                dac = (SYS.Interface.GoodsWarehouse.iMerchandiseInventoryQuery)SYS.Factory.GoodsWarehouse.facMerchandiseInventoryQuery.CreateObject("MySql.GoodsWarehouse.dacmsMerchandiseInventoryQuery");
            }
            else
            {
                // The cast throws InvalidCastException if the created object does not implement
                // iMerchandiseInventoryQuery.
                dac = (SYS.Interface.GoodsWarehouse.iMerchandiseInventoryQuery)SYS.Factory.GoodsWarehouse.facMerchandiseInventoryQuery.CreateObject("MsSql.GoodsWarehouse.dacmsMerchandiseInventoryQuery");
            }

          
        }

        #region 获取库存信息


        /// <summary>
        /// 获取库存信息
        /// </summary>
        /// <param name="spProductsQuery"></param>
        /// <returns></returns>
        public DataTable GetDataList(modProductskQuery spProductsQuery) 
        {
            // Current stock list; the query model is passed through unchanged.
            return dac.GetDataList(spProductsQuery);
        }
        /// <summary>
        /// 获取库存生产编码页面字段
        /// </summary>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public string GetMerchandiseInventoryQueryShowField(string strUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();

            // Calls the overload that takes only the field key, unlike the calls in the other
            // classes here, which also pass a user ID.
            string resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_MerchandiseInventoryQueryShow_field");

            spFiledLimitsBll = null;
            return resultStr;
        }
        #endregion



        #region 门店库存记录





        /// <summary>
        /// 获取门店库存信息
        /// </summary>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public string GetStoresCountShowField(string strUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();

            // Same key-only call pattern as GetMerchandiseInventoryQueryShowField, using the store
            // stock key.
            string resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_StoresCountShow_field");

            spFiledLimitsBll = null;
            return resultStr;
        }
        #endregion


        #region 入库记录
        /// <summary>
        /// 入库记录
        /// </summary>
        /// <returns></returns>
        public string GetlibraryRecordShowField(string strUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();

            // Field list for the inbound record page, read by key only.
            string resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_libraryRecordShow_field");

            spFiledLimitsBll = null;
            return resultStr;
        }

        /// <summary>
        /// 获取入库记录
        /// </summary>
        /// <param name="spProductsQuery"></param>
        /// <returns></returns>
        public DataTable GetlibraryRecordList(modProductskQuery spProductsQuery) 
        {
            // Inbound records use the same query model type as the stock list, so one filter
            // object can drive both.
            return dac.GetlibraryRecordList(spProductsQuery);
        }
        /// <summary>
        /// 获取入库记录生产编码页面字段
        /// </summary>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public string GetlibraryRecordQueryShowField(string strUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();

            // Key for the inbound query page, separate from the inbound display key above.
            string resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_libraryRecordQueryShow_field");

            spFiledLimitsBll = null;
            return resultStr;
        }
        #endregion

        #region 出库记录
        /// <summary>
        /// 出库记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetStorageRecordList(modProductskQuery spProductsQuery)
        {
            // Outbound records, filtered by the same query model type as the stock and inbound
            // lists.
            return dac.GetStorageRecordList(spProductsQuery);
        }

        /// <summary>
        /// 出库记录
        /// </summary>
        /// <returns></returns>
        public string GetStorageRecordShowField(string strUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();

            // Outbound display key; the outbound query key is used in the next method.
            string resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_StorageRecordShow_field");

            spFiledLimitsBll = null;
            return resultStr;
        }
        /// <summary>
        /// 获取出库记录生产编码页面字段
        /// </summary>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public string GetStorageRecordQueryShowField(string strUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();

            // Outbound query-page key, read by key only like the other field methods in this
            // class.
            string resultStr = spFiledLimitsBll.GetSysUserFiledListJson("sp_StorageRecordQueryShow_field");

            spFiledLimitsBll = null;
            return resultStr;
        }
        #endregion




    }
}
