/*
 * Serves the shared lookups that many pages need: dictionaries, status lists, organizations,
 * customers, manufacturers, storage, staff and products. Nearly every method forwards to a
 * data-access object chosen in the constructor from the configured database tag, and returns
 * DataTables, lists or ready-made strings for page controls. Column captions come from a
 * field-limits helper held in a field, and cargo class markup from a held product base-info
 * helper. GetAllTissueByTissueId joins matching organization IDs, and
 * GetProductsUnitSelectHtmlByPid builds option tags from a product's units.
 * GetProductUnitPriceByPId and GetFunctionMenuByMenuParentID run parameterized SQL Server queries
 * directly through SQLServerHelper instead.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using SYS.Interface.SysPubvar;
using SYS.Factory.SysPubvar;
using SYS.Cmn;
using SYS.Cmn.MsSqlControl;
using SYS.Model.SysPubvar;
using SYS.Model.SyncData;
using SYS.Bll.SysBase;
using System.Text;
using SYS.Model.BasicInfo;
using SYS.Model.FundIn;
using SYS.Bll.basicinfo;
using SYS.Bll.tool;

namespace SYS.Bll.SysPubvar
{

    /// <summary>
    ///系统公共字典类
    ///</summary>
    public class bllsyscommon
    {


        /// <summary>
        /// This stays null until the constructor assigns it, and every forwarding method depends on
        /// that assignment.
        /// </summary>
        private Isyscommon dal = null;
        /// <summary>
        /// These helpers are created once per bllsyscommon instance, before the constructor body
        /// runs, and are reused by every call on that instance.
        /// </summary>
        private bllSysuserFiledLimits Filedlimits = new bllSysuserFiledLimits();
        private bllProductBaseInfo bllProductBaseInfo = new bllProductBaseInfo();
        /// <summary>
        /// 构造函数
        /// </summary>
        public bllsyscommon()
        {
            // 判断使用什么数据的数据源, 选择相应的数据处理类
            string strDataSource = SysCmnVar.DataTag;

            // Matches MYSQL in any casing through ToUpper, and any other value, including empty,
            // selects the SQL Server class. A null DataTag throws here.
            if (strDataSource.ToUpper() == "MYSQL")
            {
                dal = (Isyscommon)facsyscommon.CreateObject("MySql.SysPubvar.dacmysyscommon");
            }
            else
            {
                dal = (Isyscommon)facsyscommon.CreateObject("MsSql.SysPubvar.dacmssyscommon");
            }
        }

        #region 表头显示
        /// <summary>
        /// 得所有表头转换成文字
        /// </summary>  
        public string GetLanguageCaptionShow(string tableName, string UserId)
        {
            // This overload returns JSON from the field-limits helper, keyed by table name and
            // user. The one-argument overload below returns a DataTable from the data layer
            // instead.
            return Filedlimits.GetSysUserFiledListJson(tableName, UserId);
        }

        /// <summary>
        /// 得所有表头转换成文字
        /// </summary>  
        public DataTable GetLanguageCaptionShow(string tableName)
        {
            return dal.GetLanguageCaptionShow(tableName);
        }

        /// <summary>
        /// 得所有表头转换成文字
        /// </summary>  
        public IList<MLanguage> GetLanguageCaptionList(string tableName)
        {
            // Returns the same captions as typed MLanguage objects rather than a DataTable.
            return dal.GetLanguageCaptionList(tableName);
        }

        /// <summary>
        /// 得常用下拉选择框，字典列表
        /// </summary>    
        public IList<moddatadictionary> GetCommonDataDictionaryList()
        {
            return dal.GetCommonDataDictionaryList();
        }

        /// <summary>
        /// 得订单状态
        /// </summary>    
        public string GetPageStatus(string TableName)
        {
            return dal.GetPageStatus(TableName);
        }

        /// <summary>
        /// 得业务单据状态(不含客户端退货状态)
        /// </summary>
        /// <remarks>
        /// <Description>不加载退货的状态，后台录入订单不可加载退货状态</Description>
        /// </remarks>
        public string GetOnlyPageStatus(string TableName, string whereStatus)
        {
            // whereStatus is passed as given, and the data layer applies it.
            return dal.GetOnlyPageStatus(TableName, whereStatus);
        }
        //添加一个表列数据
        public DataTable GetOnlyPageStatus_DataTable(string TableName, string whereStatus)
        {
            // Takes the same inputs as GetOnlyPageStatus but returns the rows as a DataTable
            // rather than a string.
            return dal.GetOnlyPageStatus_DataTable(TableName, whereStatus);
        }


        /// <summary>
        /// 得订单状态(带checkbox)
        /// </summary>    
        public string GetPageStatusCheckbox(string TableName, string whereStatus)
        {
            // whereStatus goes to the data layer unchanged, as in GetOnlyPageStatus.
            return dal.GetPageStatusCheckbox(TableName, whereStatus);
        }

        /// <summary>
        /// 获取机构列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetTissueAgency()
        {
            return dal.GetTissueAgency();
        }

        /// <summary>
        /// 得系统用户名称清单
        /// </summary>  
        public string GetSelectEmployeesUser()
        {
            return dal.GetSelectEmployeesUser();
        }

        /// <summary>
        /// 所有机构名称
        /// </summary>
        /// <returns></returns>
        public string GetTissueAgencySelectHtml()
        {
            return dal.GetTissueAgencySelectHtml();
        }

        /// <summary>
        /// 所有机构名称所选
        /// </summary>
        ///  <param name="_TissueID">机构ID</param>
        /// <returns></returns>
        public string GetTissueAgencySelectHtml(string _TissueID)
        {
            // This overload also passes _TissueID, which picks the selected entry.
            return dal.GetTissueAgencySelectHtml(_TissueID);
        }

        /// <summary>
        /// 得所有机构列表
        /// </summary>   
        public DataTable GetTissueList()
        {
            return dal.GetTissueList();
        }

        /// <summary>
        /// 根据where条件查询所有机构列表
        /// </summary>   
        public DataTable GetTissueListWhere(string where)
        {
            // The where text is raw condition text. Callers build it and escape quotes themselves,
            // as GetAllTissueByTissueId does.
            return dal.GetTissueListWhere(where);
        }

        /// <summary>
        /// 通过部门得到所有下门部门ID
        /// </summary>
        /// <param name="tissueId">部门ID</param>
        /// <returns></returns>
        public string GetAllTissueByTissueId(string tissueId)
        {
            // Builds a comma-prefixed list of every organization ID that starts with tissueId.
            StringBuilder temp = new StringBuilder();
            // Null becomes empty, and single quotes are doubled so the value stays inside the SQL
            // literal, so a'b becomes a''b. With tissueId 01 the condition is TissueID like '01%'.
            // An empty tissueId gives '%' and matches every organization.
            DataTable dttissue = GetTissueListWhere(" TissueID like '" + (tissueId ?? "").Replace("'", "''") + "%' ");
            // A null table or one with no rows gives an empty string.
            if (dttissue != null && dttissue.Rows.Count > 0)
                for (int i = 0; i < dttissue.Rows.Count; i++)
                {
                    // Each ID gets a comma in front, so rows 01, 0101 and 0102 give
                    // ",01,0101,0102", with a leading comma and no trailing one. Callers must
                    // allow for that leading comma.
                    temp.Append("," + dttissue.Rows[i]["TissueID"].ToString());
                }
            return temp.ToString();
        }

        /// <summary>
        /// 通过部门得到所有上门部门ID
        /// </summary>
        /// <param name="tissueId">部门ID</param>
        /// <returns></returns>
        public ArrayList GetSuperiorTissueByTissueId(string tissueId)
        {
            // Returns the data layer's ArrayList; the element type is set there.
            return dal.GetSuperiorTissueByTissueId(tissueId);
        }

        /// <summary>
        /// 系统用户下拉框菜单清单
        /// </summary>     
        /// <returns></returns>  
        public string GetPageUserSelect()
        {
            return dal.GetPageUserSelect();
        }

        /// <summary>
        /// 得系统用户
        /// </summary>  
        public DataTable GetUserTable()
        {
            // This class's data object serves the user table here, which is separate from the one
            // in bllpdafunctionWeb.
            return dal.GetUserTable();
        }

        /// <summary>
        /// 获取客户可选菜单清单
        /// </summary>   
        public string GetPageCustomersSelect()
        {
            return dal.GetPageCustomersSelect();
        }

        /// <summary>
        /// 得厂商选择项
        /// </summary>
        /// <returns></returns>
        public string GetManufacturersSelect()
        {
            return dal.GetManufacturersSelect();
        }

        public DataTable GetManufacturersList()
        {
            return dal.GetManufacturersList();
        }

        public DataTable GetManufacturers_LikeList(string spManufacturersName)
        {
            // The name fragment goes unchanged to the data layer.
            return dal.GetManufacturers_LikeList(spManufacturersName);
        }

        /// <summary>
        /// 获取客户内容列表
        /// </summary>
        ///  <returns></returns>
        public DataTable GetPageCustomers()
        {
            return dal.GetPageCustomers();
        }

        /// <summary>
        /// 根据客户编码查询得到客户信息集合
        /// </summary>
        /// <param name="spLikeValue">查询字符串中的客户编码或名称</param>
        ///  <returns></returns>
        public DataTable GetPageCustomersLikeValue(string spLikeValue)
        {
            // spLikeValue goes unchanged to the data layer, which matches it against customer code
            // or name.
            return dal.GetPageCustomersLikeValue(spLikeValue);
        }

        /// <summary>
        /// 得到配送员基本信息
        /// </summary>
        /// <param name="spUserID">用户编号</param>
        /// <returns></returns>
        public string GetDistributionUserCommonField(string spUserID)
        {
            // Uses a new field-limits instance rather than the Filedlimits field, with the key for
            // the distribution staff columns.
            bllSysuserFiledLimits bllSysuserFiledlimits = new bllSysuserFiledLimits();
            return bllSysuserFiledlimits.GetSysUserFiledListJson("sp_distributionUserCommonField", spUserID);
        }

        /// <summary>
        /// 根据条件查询配送员信息列表
        /// </summary>
        /// <param name="spDisUserName">配送员名称</param>
        /// <param name="spUserPost">员工职务编号</param>
        /// <returns></returns>
        public DataTable GetDistributionUserCommonListDT(string spDisUserName, string spUserPost)
        {
            // Both filters pass through unchanged; this layer does not check them for empty or
            // null.
            return dal.GetDistributionUserCommonListDT(spDisUserName, spUserPost);
        }

        /// <summary>
        /// 根据条件查询车辆信息
        /// </summary>
        /// <param name="spCarCode">车辆编码</param>
        /// <returns></returns>
        public DataTable GetGetDistributionCarCodeCommonListDT(string spCarCode)
        {
            return dal.GetGetDistributionCarCodeCommonListDT(spCarCode);
        }

        /// <summary>
        /// 获取部门
        /// </summary>
        ///  <returns></returns>
        public DataTable GetdepartmentList()
        {
            return dal.GetdepartmentList();
        }

        /// <summary>
        /// 得数据字典拼成的选项菜单(供销存管理)
        /// </summary>   
        ///<returns></returns>  
        public string GetDatadictionarySelect(string dataTypeNo)
        {
            return dal.GetDatadictionarySelect(dataTypeNo);
        }

        /// <summary>
        /// 数据字典拼成的选项菜单(供销存管理)
        /// </summary>   
        ///<returns></returns>  
        public DataTable GetDatadictionary(string dataTypeNo)
        {
            // Takes the same dataTypeNo as GetDatadictionarySelect but returns rows instead of
            // markup.
            return dal.GetDatadictionary(dataTypeNo);
        }
        /// <summary>
        /// 得店铺选择列表
        /// </summary> 
        /// <returns></returns>  
        public string GetPageStorageSelect()
        {
            return dal.GetPageStorageSelect();
        }
        /// <summary>
        /// 得店铺选择列表
        /// </summary> 
        /// <returns></returns>  
        public DataTable GetPageStorageDataTable()
        {
            // Returns the store list as rows, while GetPageStorageSelect returns it as a string.
            return dal.GetPageStorageDataTable();
        }
        /// <summary>
        /// 根据仓库编号得到仓库管理员用户名
        /// </summary>   
        /// <returns></returns>  
        public string GetStorageManByStorageId(string StorageId)
        {
            return dal.GetStorageManByStorageId(StorageId);
        }


        /// <summary>
        /// 根据仓库编号得到仓库管理员名称
        /// </summary>   
        /// <returns></returns>  
        public string GetStorageManNameByStorageId(string StorageId)
        {
            // Takes the same StorageId as GetStorageManByStorageId, but this one returns the
            // display name rather than the user name.
            return dal.GetStorageManNameByStorageId(StorageId);
        }

        /// <summary>
        ///获取门店下拉框菜单清单
        /// </summary>      
        /// <returns></returns>  
        public string GetStoreSelect()
        {
            return dal.GetStoreSelect();
        }

        /// <summary>
        /// 判断客户是否欠款_累计总欠款+当前占用款项是否大于当前授信仓促
        /// </summary>
        /// <param name="CustomersID">客户ID</param>
        /// <param name="Money">占用款项</param>
        /// <returns>真false</returns>  
        public bool IsArrears(string CustomersID, decimal Money)
        {
            // The arrears decision is made entirely in the data layer, and this method only
            // forwards the customer and the amount.
            return dal.IsArrears(CustomersID, Money);
        }

        /// <summary>
        /// 查询客户当前欠款款项
        /// </summary>
        /// <param name="CustomersID">客户ID</param>
        /// <returns>当前欠款款项</returns>  
        public double GetCustomerArrearMoney(string CustomersID)
        {
            // Amounts come back as double, unlike the decimal argument of IsArrears, so callers
            // that mix them must convert.
            return dal.GetCustomerArrearMoney(CustomersID);
        }
        /// <summary>
        /// 查询客户总欠款款项-遗弃方法
        /// </summary>
        /// <param name="CustomersId">客户ID</param>
        /// <returns></returns>
        public double GetCustomerHaveArrear(string CustomersId)
        {
            return dal.GetCustomerHaveArrear(CustomersId);
        }
        /// <summary>
        /// 查询客户当期累计扣款总额
        /// </summary>
        /// <param name="CustomerId">客户ID</param>
        /// <returns></returns>
        public double GetCustomerSubMoney(string CustomerId)
        {
            // Also returns a double, so it combines with GetCustomerArrearMoney without
            // conversion.
            return dal.GetCustomerSubMoney(CustomerId);
        }
        /// <summary>
        /// 获取客户群列表
        /// </summary>
        /// <param name="grouptype">客户群类型</param>
        /// <returns></returns>
        public string GetCustomersGroupsSelect(string grouptype)
        {
            return dal.GetCustomersGroupsSelect(grouptype);
        }
        /// <summary>
        /// 得 仓库货位表记录tbl_sys_Storage_Area
        /// </summary>
        /// <returns></returns>
        public string GetStorageAreaSelectHtml()
        {
            return dal.GetStorageAreaSelectHtml();
        }
        /// <summary>
        /// 得仓库区域下拉框选择
        /// </summary>
        /// <param name="id">机构ID</param>
        /// <returns></returns>
        public string GetStorageAreaSelectHtml(string id)
        {
            // This overload passes the organization ID to narrow the area list.
            return dal.GetStorageAreaSelectHtml(id);
        }

        /// <summary>
        /// 得tbl_sys_Storage_Spaces表
        /// </summary>
        /// <returns></returns>
        public string GetStorageSpacesSelectHtml()
        {
            return dal.GetStorageSpacesSelectHtml();
        }

        /// <summary>
        /// 得tbl_products_Brand表
        /// </summary>
        /// <returns></returns>
        public string GetProductBrandSelectHtml()
        {
            return dal.GetProductBrandSelectHtml();
        }

        /// <summary>
        /// 得tbl_products_properties表
        /// </summary>
        /// <returns></returns>
        public string GetProductPropertiesSelectHtml()
        {
            return dal.GetProductPropertiesSelectHtml();
        }

        public string GetCargoclassSelectHtml(string Bind_ID)
        {
            // Served by the product base-info helper rather than the data layer, with Bind_ID
            // passed through.
            return this.bllProductBaseInfo.GetCargoclassSelectHtml(Bind_ID);
        }


        /// <summary>
        /// 得客户行政区域信息
        /// </summary>      
        /// <returns></returns>  
        public DataTable GetCustomersCityDataList()
        {
            return dal.GetCustomersCityDataList();
        }

        /// <summary>
        /// 得客户行政区域
        /// </summary>      
        /// <returns></returns>  
        public string GetCustomersCityDataSelect()
        {
            return dal.GetCustomersCityDataSelect();
        }

        /// <summary>
        /// 获取所有客户地址信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetCustomersAddressDataList()
        {
            return dal.GetCustomersAddressDataList();
        }
        /// <summary>
        /// 根据地址进行客户编号、名称查询
        /// </summary>
        /// <param name="spAddress">地址</param>
        /// <returns></returns>
        public DataTable GetCustomersCodeAndName_SelectDataList(string spAddress)
        {
            // The address text goes unchanged to the data layer.
            return dal.GetCustomersCodeAndName_SelectDataList(spAddress);
        }
        /// <summary>
        /// 根据查询字符查询得到客户信息
        /// </summary>
        /// <param name="spLikeValue">查询字符串中的客户编码、名称，地址</param>
        /// <returns></returns>
        public DataTable GetCustomersAddress_SelectDataList(string spLikeValue)
        {
            // A single search string is matched by the data layer against code, name and address.
            return dal.GetCustomersAddress_SelectDataList(spLikeValue);
        }
        public DataTable GetCustomersAddressAndCustomersIDDataList()
        {
            return dal.GetCustomersAddressAndCustomersIDDataList();
        }
        /// <summary>
        /// 得厂商所在城市
        /// </summary>
        /// <returns></returns>
        public DataTable GetManufacturersCityDataList()
        {
            return dal.GetManufacturersCityDataList();
        }

        /// <summary>
        /// 得厂商地址
        /// </summary>
        /// <returns></returns>
        public DataTable GetManufacturersAddressDataList()
        {
            return dal.GetManufacturersAddressDataList();
        }


        /// <summary>
        /// 得客户地址表信息集合
        /// </summary>
        /// <returns>客户省份集合</returns>  
        public DataTable Getcustomers_ProvincesDataList()
        {
            // Customer and manufacturer provinces come from two separate data-layer calls.
            return dal.Getcustomers_ProvincesDataList();
        }

        /// <summary>
        /// 得厂商地址表信息集合
        /// </summary>
        /// <returns>厂商省份集合</returns>  
        public DataTable GetManufacturers_ProvincesDataList()
        {
            return dal.GetManufacturers_ProvincesDataList();
        }

        /// <summary>
        /// 厂商下拉表信息集合
        /// </summary>
        /// <returns>厂商信息集合</returns>  
        public DataTable GetManufacturers_nameDataList()
        {
            return dal.GetManufacturers_nameDataList();
        }

        /// <summary>
        /// 客户下拉表信息集合
        /// </summary>
        /// <returns>客户信息集合</returns>  
        public DataTable GetCustomers_nameDataList()
        {
            return dal.GetCustomers_nameDataList();
        }



        /// <summary>
        /// 获取我的公司信息(json)
        /// </summary>  
        /// <returns></returns>  
        public string GetMycompanyInfoJson()
        {
            return dal.GetMycompanyInfoJson();
        }

        /// <summary>
        /// 车辆信息下拉框
        /// </summary>
        /// <returns></returns>  
        public DataTable GetDistributionCarDataList()
        {
            return dal.GetDistributionCarDataList();
        }

        /// <summary>
        /// 得到配送人员信息
        /// </summary>
        /// <returns></returns>  
        public DataTable GetDistributionUserDataList()
        {
            return dal.GetDistributionUserDataList();
        }


        /// <summary>
        /// 取店铺基本信息
        /// </summary>
        /// <returns></returns>   
        public IList<ModTsysconfig> GetTsysconfigList()
        {
            return dal.GetTsysconfigList();
        }

        /// <summary>
        /// 支付类型信息
        /// </summary>
        /// <param name="wheresql">条件</param>
        /// <param name="name">查询字段</param>
        /// <returns></returns>   
        public string Getpaytype(string wheresql, string name)
        {
            // Both the condition and the field name go unchanged to the data layer.
            return dal.Getpaytype(wheresql, name);
        }

        /// <summary>
        /// 得系统用户 菜单选择清单
        /// </summary>     
        /// <returns></returns>  
        public string GetUserTableHtml()
        {
            return dal.GetUserTableHtml();
        }

        /// <summary>
        /// 获取部门菜单选项字符串
        /// </summary>   
        ///<returns></returns>  
        public string GetdepartmentHtml()
        {
            return dal.GetdepartmentHtml();
        }

        /// <summary>
        /// 获取部门菜单选项字符串
        /// </summary>     
        ///<returns></returns>  
        public string GetDepartmentSelectHtml()
        {
            // This is a separate data-layer call from GetdepartmentHtml, even though both return
            // department option strings.
            return dal.GetDepartmentSelectHtml();
        }

        /// <summary>
        /// 查询所有门店基本信息中的城市
        /// </summary>     
        ///<returns></returns>  
        public DataTable GetStoresinfoCityJson()
        {
            return dal.GetStoresinfoCityJson();
        }

        /// <summary>
        /// 查询所有门店基本信息中的地址
        /// </summary>     
        ///<returns></returns>  
        public DataTable GetStores_addressJson()
        {
            return dal.GetStores_addressJson();
        }

        /// <summary>
        /// 查询客户群
        /// </summary>     
        /// <returns></returns>  
        public string GetCustomers_GroupDataList()
        {
            return dal.GetCustomers_GroupDataList();
        }

        /// <summary>
        /// 得到包装规格
        /// </summary>     
        ///<returns></returns>  
        public DataTable GetPackingFormatDataSelect()
        {
            return dal.GetPackingFormatDataSelect();
        }

        /// <summary>
        /// 得到客户信息
        /// </summary>     
        ///<returns></returns>  
        public DataTable GetCustomerInfo(string strWhere)
        {
            // strWhere is raw condition text passed to the data layer, so callers build it and
            // escape its values.
            return dal.GetCustomerInfo(strWhere);
        }
        /// <summary>
        /// 获取客户基本信息_新视图
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable CustomersBaseInfo(string strWhere)
        {
            // strWhere follows the same raw-text rule as GetCustomerInfo.
            return dal.CustomersBaseInfo(strWhere);
        }
        /// <summary>
        /// 得到商品信息
        /// </summary>     
        /// <returns></returns>  
        public DataTable GetCargoclassDataInfo(string strWhere)
        {
            // strWhere is raw condition text, so callers escape any values themselves.
            return dal.GetCargoclassDataInfo(strWhere);
        }

        /// <summary>
        /// 得到产品信息
        /// </summary>     
        /// <returns></returns>  
        public DataTable GetProductsDataInfo(string strWhere)
        {
            // strWhere is raw condition text, so callers escape any values themselves.
            return dal.GetProductsDataInfo(strWhere);
        }

        /// <summary>
        /// 得到客户区域
        /// </summary>     
        /// <returns></returns>  
        public string Getarea(string custareaID)
        {
            return dal.Getarea(custareaID);
        }

        /// <summary>
        /// 得到客户群
        /// </summary>     
        ///<returns></returns>  
        public string GetCustomersGroup(string groups_type)
        {
            return dal.GetCustomersGroup(groups_type);
        }
        /// <summary>
        /// 得客户区域
        /// </summary>      
        /// <returns></returns>  
        public string Get_CheckDept()
        {

            return dal.Get_CheckDept();
        }

        /// <summary>
        /// 获取产品单位列表
        /// </summary>
        /// <returns></returns>
        public string GetUnitDataList()
        {
            return dal.GetUnitDataList();

        }

        /// <summary>
        /// 得仓库货位表记录
        /// </summary>
        /// <param name="storage_SpacesList">选择项</param>
        /// <param name="storage_id">仓库编号</param>
        /// <returns></returns>
        public string storage_SpacesList(string storage_id, string storage_SpacesList)
        {
            // storage_id is the first argument and the selected item the second, and they reach
            // the data layer in that order.
            return dal.storage_SpacesList(storage_id, storage_SpacesList);
        }
        /// <summary>
        /// 得仓库货位表下拉框选择
        /// </summary>
        /// <param name="TissueID">机构ID</param>
        /// <returns></returns>
        public string Storage_SpacesDataSelectHtml(string TissueID)
        {
            return dal.Storage_SpacesDataSelectHtml(TissueID);
        }
        /// <summary>
        /// 得到当前机构人员可操作的仓库列表
        /// </summary>
        /// <param name="tissueID">机构ID</param>
        /// <returns></returns>
        public string GetPageStorageSelectByTissue(string tissueID)
        {
            return dal.GetPageStorageSelectByTissue(tissueID);
        }

        /// <summary>
        /// 得到当前机构人员可操作的仓库列表
        /// </summary>
        /// <param name="tissueID">机构ID</param>
        /// <returns></returns>
        public DataTable GetDtStorageSelectByTissue(string tissueID)
        {
            // Uses the same tissue filter as GetPageStorageSelectByTissue but returns a DataTable
            // instead of markup.
            return dal.GetDtStorageSelectByTissue(tissueID);
        }

        /// <summary>
        /// 系统用户下拉框菜单清单
        /// </summary>     
        /// <returns></returns>  
        public string GetSelectEmployeesUser_ValueName()
        {
            return dal.GetSelectEmployeesUser_ValueName();
        }
        public DataTable GetSelectEmployees()
        {
            // Returns the employees as rows, alongside the two string variants around it.
            return dal.GetSelectEmployees();

        }
        /// <summary>
        /// 系统用户下拉框菜单清单
        /// </summary>     
        /// <returns></returns>  
        public string GetSelectEmployeesUser_ValueID()
        {
            return dal.GetSelectEmployeesUser_ValueID();
        }

        /// <summary>
        /// 获取产品的最新入库价格
        /// </summary>
        /// <param name="pId">产品ID</param>
        /// <returns>productUnitPrice</returns>
        public DataTable GetProductUnitPriceByPId(string pId)
        {
            // Only the empty string returns null early. A null pId goes on and is sent as an empty
            // parameter by the ?? below.
            if (pId == "")
            {
                return null;
            }
            // A failure, whether connection, SQL or function error, is thrown on to the caller.
            try
            {
                //新函数：实时计算库存价格
                string strSql = @"select  dbo.fn_ProductUnitStockPrice(@pId)as productUnitPrice";
                // The ID is bound as a parameter and the query calls the
                // dbo.fn_ProductUnitStockPrice database function, so this always runs on SQL
                // Server whatever DataTag says.
                SqlParameter[] parameters = { new SqlParameter("@pId", pId ?? "") };
                DataTable dt = SQLServerHelper.Query_DataTable(strSql, parameters);
                // The result has one column, productUnitPrice. A table with no rows becomes null,
                // so callers only need to check for null.
                if (dt != null && dt.Rows.Count > 0) { return dt; }
                return null;
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// 获取产品单位下拉
        /// </summary>
        /// <param name="pid">产品编码</param>
        /// <param name="seltV">选中值</param>
        /// <returns>string</returns>
        public string GetProductsUnitSelectHtmlByPid(string pid, string seltV)
        {
            // Any exception, including a null seltV failing on ToLower, is caught below and turns
            // the whole result into an empty string, discarding any options already built.
            try
            {
                StringBuilder sbstr = new StringBuilder();
                bllproducts bllprud = new bllproducts();
                // Units come from bllproducts for the given product code, and a null or empty
                // table yields no options.
                DataTable dtunit = bllprud.GetProducts_Unit(pid);
                if (dtunit != null && dtunit.Rows.Count > 0)
                {
                    for (int i = 0; i < dtunit.Rows.Count; i++)
                    {
                        string pUnit = dtunit.Rows[i]["products_Unit"].ToString();
                        // The match ignores case: with units box and Piece and seltV piece, only
                        // the Piece option is marked selected.
                        if (pUnit.ToLower() == seltV.ToLower())
                        {
                            sbstr.Append("<option value='" + pUnit + "' selected=\"selected\">");
                        }
                        else
                        {
                            sbstr.Append("<option value='" + pUnit + "'>");
                        }
                        // The unit text serves as both the option value and its visible label.
                        sbstr.Append(pUnit);
                        sbstr.Append("</option>");
                    }
                }
                // The table is handed to DataClear.clearDTDS after the loop and before the string
                // is returned.
                DataClear.clearDTDS(dtunit);
                return sbstr.ToString();

            }
            catch (Exception)
            {
                return "";
            }
        }



        /// <summary>
        /// 得系会员身份清单
        /// </summary>     
        /// <returns></returns>  
        public string GetMemberClassNameHtml()
        {
            return dal.GetMemberClassNameHtml();
        }

        /// <summary>
        /// 公司单据打印样式配置
        /// </summary>
        /// <returns></returns>
        public IList<modCompanyDocumentsPrintConfig> GetSysCompanyDocumentsPrintConfigList()
        {
            return dal.GetSysCompanyDocumentsPrintConfigList();
        }
        /// <summary>
        /// 得到机构下对应上级机构下的门店
        /// </summary>
        /// <param name="spTissueID">spTissueID传参内存中的当前登录人机构ID</param>
        /// <returns></returns>
        public DataTable GetTissueAndAparentTissueToStorageDataList(string spTissueID)
        {
            // Returns the stores as rows, while the next method returns them as markup for the
            // same organization ID.
            return dal.GetTissueAndAparentTissueToStorageDataList(spTissueID);
        }
        
        /// <summary>
        /// 得到机构下对应上级机构下的门店
        /// </summary>
        /// <param name="spTissueID">spTissueID传参内存中的当前登录人机构ID</param>
        /// <returns></returns>
        public string GetTissueAndAparentTissueToStorageSelectHtml(string spTissueID)
        {
            return dal.GetTissueAndAparentTissueToStorageSelectHtml(spTissueID);
        }

        /// <summary>
        /// 公司单据配置下拉框
        /// </summary>
        /// <param name="dataID">公司单据配置下拉框</param>
        /// <returns></returns>
        public string GettsysconfigDataSelect(string dataID)
        {
            return dal.GettsysconfigDataSelect(dataID);
        }

        /// <summary>
        /// 得到根据机构IDC查询仓库下拉框HTML代码
        /// </summary>
        /// <param name="tissueID">机构ID</param>
        /// <returns></returns>
        public string GetPageStorageSelectByTissueHtml(string tissueID)
        {
            // This is a separate data-layer call from GetPageStorageSelectByTissue, though both
            // take a tissueID and return a string.
            return dal.GetPageStorageSelectByTissueHtml(tissueID);
        }
        /// <summary>
        /// 获取排班信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetPosSchedulingDataInfo(string strWhere)
        {
            // strWhere is raw condition text passed to the data layer.
            return dal.GetPosSchedulingDataInfo(strWhere);
        }
        /// <summary>
        /// 获取功能表数据
        /// menuParentId为多个用逗号隔开
        /// </summary>
        /// <param name="menuParentId"></param> 
        /// <returns></returns>
        public DataTable GetFunctionMenuByMenuParentID(string menuParentId)
        {
            // Builds the menu query by hand and always runs it on SQL Server through
            // SQLServerHelper.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            try
            {
                strSql.Append("select * ");
                strSql.Append(" from tab_FuntionMenu ");
                // An empty string adds no filter and returns every menu row. A null menuParentId
                // passes this check and then throws on Split.
                if (menuParentId != "")
                {
                    // For example, "'A', 'B'" splits into "'A'" and " 'B'". Trimming spaces and
                    // then single quotes binds them as @menuParentId0 = A and @menuParentId1 = B.
                    string[] parentIds = menuParentId.Split(',');
                    List<string> paramNames = new List<string>();
                    for (int i = 0; i < parentIds.Length; i++)
                    {
                        // Each value gets its own numbered parameter, so the number of IDs sets
                        // the number of parameters. An empty piece, such as the middle of A,,B,
                        // binds an empty string.
                        string paramName = "@menuParentId" + i;
                        paramNames.Add(paramName);
                        parameters.Add(new SqlParameter(paramName, parentIds[i].Trim().Trim('\'')));
                    }
                    // With two IDs the clause is where menuparentid in
                    // (@menuParentId0,@menuParentId1).
                    strSql.Append(" where menuparentid in (" + string.Join(",", paramNames) + ")");
                }
                // When no filter was added the parameter list is empty, so an empty array is
                // passed.
                return SQLServerHelper.Query_DataTable(strSql.ToString(), parameters.ToArray());

            }
            catch (Exception)
            {

                // Any failure is thrown on to the caller.
                throw;
            }
        }
        #endregion

    }
}
