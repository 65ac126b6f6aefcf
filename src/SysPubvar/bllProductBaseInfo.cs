/*
 * Business-layer facade for shared product reference data: warehouses, manufacturers, cargo
 * classes, brands, tax rates, properties, units, areas, users, currencies and price-adjustment
 * lists. Most calls are forwarded unchanged to a data-access object chosen in the constructor by
 * the global data tag. The field-list methods work differently: two build a bllsyscommon and read
 * language captions as a DataTable, and two build bllSysuserFiledLimits and read a per-user JSON
 * field list. Several names are overloaded, and the overloads differ in data source and return
 * type, not just in arguments.
 */
using System;
using SYS.Cmn;
using System.Data;
using SYS.Bll.SysBase;
using SYS.Model.SysPubvar;


namespace SYS.Bll.SysPubvar
{
    public class bllProductBaseInfo
    {


        /// <summary>
        /// Not readonly, unlike the similar fields in the other classes here, but only the
        /// constructor assigns it.
        /// </summary>
        private SYS.Interface.SysPubvar.IProductBaseInfo productbaseinfo;

        public bllProductBaseInfo()
        {


            string SysDataTag = SysCmnVar.DataTag;


            // Only "MYSQL", in any letter case, selects the MySql type; all other tags select
            // MsSql. A null tag throws on ToUpper.
            if (SysDataTag.ToUpper() == "MYSQL")
            {
                productbaseinfo = (SYS.Interface.SysPubvar.IProductBaseInfo)SYS.Factory.SysPubvar.facProductBaseInfo.CreateObject("MySql.SysPubvar.CProductBaseInfo");
            }
            else
            {
                // The cast throws InvalidCastException if the created object does not implement
                // IProductBaseInfo.
                productbaseinfo = (SYS.Interface.SysPubvar.IProductBaseInfo)SYS.Factory.SysPubvar.facProductBaseInfo.CreateObject("MsSql.SysPubvar.CProductBaseInfo");
            }

        }


        #region 仓库方面
        /// <summary>
        /// 获取所有仓库
        /// </summary>
        /// <returns></returns>
        public DataTable GetStorageDataList()
        {
            // Takes no filter argument; the table comes straight from the data layer.
            return productbaseinfo.GetStorageDataList();
        }
        #endregion


        #region 厂家方面
        /// <summary>
        /// 获取厂家名单
        /// </summary>
        /// <returns></returns>
        public DataTable GetManufacturersDataList()
        {
            return productbaseinfo.GetManufacturersDataList();
        }
        #endregion


        #region 货物分类
        /// <summary>
        /// 获取货物分类
        /// </summary>
        /// <returns></returns>
        public DataTable GetCargoclassDataList()
        {
            return productbaseinfo.GetCargoclassDataList();
        }
        /// <summary>
        /// 获取货物分类html
        /// </summary>
        /// <returns></returns>
        public string GetCargoclassSelectHtml(string Bind_ID)
        {
            // Returns HTML text rather than a table, and forwards Bind_ID untouched.
            return productbaseinfo.GetCargoclassSelectHtml(Bind_ID);
        }
        #endregion


        #region  品牌
        /// <summary>
        /// 获取品牌
        /// </summary>
        /// <returns></returns>
        public DataTable GetProductBrandDataList()
        {
            return productbaseinfo.GetProductBrandDataList();
        }
        #endregion


        #region 税率
        /// <summary>
        /// 获取税率
        /// </summary>
        /// <returns></returns>
        public DataTable GetRateDataList()
        {
            return productbaseinfo.GetRateDataList();
        }
        #endregion


        #region 产品属性
        /// <summary>
        /// 获取产品属性
        /// </summary>
        /// <returns></returns>
        public DataTable GetProductPropertiesDataList()
        {
            return productbaseinfo.GetProductPropertiesDataList();
        }
        #endregion


        #region 单位
        /// <summary>
        /// 获取单位
        /// </summary>
        /// <returns></returns>
        public DataTable GetUnitDataList()
        {
            return productbaseinfo.GetUnitDataList();
        }
        #endregion


        #region 产品查询字段
        /// <summary>
        /// 获取产品查询字段
        /// </summary>
        /// <returns></returns>
        public DataTable GetProductsQueryField()
        {
            bllsyscommon bllSysCommon = new bllsyscommon();
            // Returns captions as a DataTable through bllsyscommon. The string overload below
            // reads the same key through the per-user field limits instead.
            return bllSysCommon.GetLanguageCaptionShow("sp_ProductsQueryField");
        }
        /// <summary>
        /// 获取产品查询字段
        /// </summary>
        /// <returns></returns>
        public string GetProductsQueryField(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // Same key as the parameterless overload, but read for the given user and returned as
            // JSON.
            return spFiledLimitsBll.GetSysUserFiledListJson("sp_ProductsQueryField",spUserID);
        }
        #endregion

        #region 产品选择展示字段
        /// <summary>
        /// 获取选择产品展示字段
        /// </summary>
        /// <returns></returns>
        public DataTable GetSelectProductShowField()
        {
            bllsyscommon bllSysCommon = new bllsyscommon();
            // Caption table for the product picker grid; no user is involved.
            return bllSysCommon.GetLanguageCaptionShow("sp_SelectProductShowField");
        }
        #endregion


        #region 产品列表
        /// <summary>
        /// 获取产品列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetProductDataList(MProductsQuery spMProductsQuery)
        {
            // Product list filtered by the MProductsQuery model, passed through unchanged.
            return productbaseinfo.GetProductDataList(spMProductsQuery);
        }
        #endregion


        #region 获取属性树
        /// <summary>
        /// 获取属性树
        /// </summary>
        /// <returns></returns>
        public DataTable GetProductPropertiesDataListTree()
        {
            // Tree-shaped counterpart of GetProductPropertiesDataList; both come from the data
            // layer.
            return productbaseinfo.GetProductPropertiesDataListTree();
        }
        #endregion

        #region 获取税率树
        /// <summary>
        /// 获税率树
        /// </summary>
        /// <returns></returns>
        public DataTable GetRateDataListTree()
        {
            // Tree-shaped counterpart of GetRateDataList.
            return productbaseinfo.GetRateDataListTree();
        }
        #endregion


        #region 获取厂家树
        /// <summary>
        /// 获取厂家树
        /// </summary>
        /// <returns></returns>
        public DataTable GetManufacturersDataListTree(string M_name,string Q_Mname,string Q_Tag)
        {
            // The three filter strings go to the data layer untouched.
            return productbaseinfo.GetManufacturersDataListTree(M_name, Q_Mname, Q_Tag);
        }
        /// <summary>
        /// 获取厂家树
        /// </summary>
        /// <returns></returns>
        public DataTable GetManufacturersDataListTree()
        {
            // Passes three empty strings, so this overload is the filtered one called with empty
            // filters.
            return productbaseinfo.GetManufacturersDataListTree("","","");
        }
        #endregion
        #region 获取地区表数据
        /// <summary>
        /// 获取地区树
        /// </summary>
        /// <returns></returns>
        public DataTable Getarea()
        {
            // Area table taken straight from the data layer, with no arguments.
            return productbaseinfo.Getarea();
        }
        #endregion
        #region 获取用户表数据
        /// <summary>
        /// 获取用户地区树
        /// </summary>
        /// <returns></returns>
        public DataTable GetUser()
        {
            return productbaseinfo.GetUser();
        }
        #endregion
        #region 获取用户表数据
        /// <summary>
        /// 获取用户地区树
        /// </summary>
        /// <returns></returns>
        public DataTable GetUser_City(string City_Name)
        {
            // City-filtered variant of GetUser that forwards City_Name unchanged.
            return productbaseinfo.GetUser_City(City_Name);
        }
        #endregion
        #region 获取初始化数据
        /// <summary>
        /// 获取初始化数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetInitialization(string id)
        {
            // id is forwarded unchanged.
            return productbaseinfo.GetInitialization(id);
        }
        #endregion

        #region 获取指定门店折扣信息
        /// <summary>
        /// 获取指定门店信息
        /// </summary>
        /// <returns></returns>
        public string GetDiscountStoresinfo(string storesID)
        {
            // Returns a string rather than a table; its format comes from the data layer.
            return productbaseinfo.GetDiscountStoresinfo(storesID);
        }
        #endregion
        #region 获取指定客商折扣信息
        /// <summary>
        /// 获取指定客商信息
        /// </summary>
        /// <returns></returns>
        public string GetDiscountCustomers(string customers_id)
        {
            // Customer counterpart of GetDiscountStoresinfo, also returning the data layer's
            // string unchanged.
            return productbaseinfo.GetDiscountCustomers(customers_id);
        }
        #endregion

        #region 获取币种
        /// <summary>
        /// 获币种
        /// </summary>
        /// <returns></returns>
        public DataTable GetCurrency(string whereSql)
        {
            // whereSql is forwarded as raw text, with no escaping here.
            return productbaseinfo.GetCurrency(whereSql);
        }
        #endregion


        #region 查询产品调价列表
        /// <summary>
        /// 查询产品调价列表
        /// </summary>
        /// <param name="spMProductsQuery">公共参数</param>
        /// <param name="spSelectID">查询指定的产品调价ID</param>
        /// <returns></returns>
        public DataTable GetProductsPriceSelectList(MProductsQuery spMProductsQuery,string spSelectID)
        {
            // Both the query model and spSelectID are forwarded unchanged.
            return productbaseinfo.GetProductsPriceSelectList(spMProductsQuery, spSelectID);
        }

        /// <summary>
        /// 查询调价没有权限查询的字段
        /// </summary>
        /// <param name="spUserID">用户ID</param>
        /// <returns></returns>
        public string GetProductsPriceSelectList(string spUserID)
        {
            bllSysuserFiledLimits spFiledLimitsBll = new bllSysuserFiledLimits();
            // Overloaded by parameter list only: this version returns the per-user JSON field list
            // under sp_ProductsPriceSelectField, not adjustment data.
            return spFiledLimitsBll.GetSysUserFiledListJson("sp_ProductsPriceSelectField", spUserID);
        }
        #endregion

        /// <summary>
        /// 获取仓库区域
        /// </summary>
        /// <returns></returns>
        public DataTable GetStorageAreaDataTable()
        {
            // Storage area table taken straight from the data layer.
            return productbaseinfo.GetStorageAreaDataTable();
        }

        /// <summary>
        /// 获取仓库货位信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetStorageSpacesDataTable()
        {
            // Storage space table, the companion of GetStorageAreaDataTable.
            return productbaseinfo.GetStorageSpacesDataTable();
        }
    }
}
