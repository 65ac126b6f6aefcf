/*
 * Answers the pages' read-only look-ups. Each public method runs one SQL query through MySQLHelper
 * and returns the rows as a DataTable, a typed list, JSON, a single value or HTML option text.
 * Many queries keep only rows whose IsDeleted is '0'. They build on the constant SQL prefixes
 * declared below, to which the helpers append an optional raw SQL condition, a parameterised
 * contains-match or an order clause. The customer money methods combine two correlated subqueries
 * over wholesale confirmations and returns, both keyed by @id. Only constants are held, so calls
 * share no state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySqlConnector;
using SYS.Cmn.MySqlControl;
using SYS.Interface.SysPubvar;
using SYS.Model.SysPubvar;

namespace MySql.SysPubvar
{
    /// <summary>Shared look-ups: option lists, lists and values over the tables that the modules maintain.</summary>
    public class dacmysyscommon : Isyscommon
    {
        /// <summary>
        /// Prefixes that end inside a where clause, so callers can append ' and ...' conditions and
        /// their own order by. Users, Employees, Depts and Groups already carry an order by and are
        /// run as they stand.
        /// </summary>
        private const string Tissue = "select * from tbl_TissueAgency where IsDeleted='0'";
        private const string Users = "select * from tbl_sysuser where IsDeleted='0' order by UserID";
        private const string Employees = "select * from tbl_EmployeesUser where IsDeleted='0' order by EmployeeID";
        private const string Depts = "select * from tbl_department where IsDeleted='0' order by DepartmentID";
        private const string Cust = "select * from tbl_customers where IsDeleted='0'";
        private const string Manu = "select * from tbl_manufacturers where IsDeleted='0'";
        private const string Storage = "select * from tbl_storage where IsDeleted='0'";
        private const string Spaces = "select * from tbl_storage_Spaces where IsDeleted='0'";
        private const string Groups = "select * from tbl_customersgroups where IsDeleted='0' order by customers_groups_id";
        private const string Status = "select dataNo, dataTableName, dataValue, dataName from tbl_datafunctionstatus where dataTableName=@t";
        private const string Like = " like concat('%',@v,'%')";
        /// <summary>Unpaid money of the customer's audited wholesale confirmations.</summary>
        private const string Unpaid = "(select coalesce(sum(OrderMoney-coalesce(PaidMoney,0)),0) from tbl_WholesaleSalesConfirmOrder where customers_id=@id and OrderStatus<>'0')";
        /// <summary>
        /// Total of the customer's returns whose OrderStatus is not '0', or 0 when there are none.
        /// Example: confirmations of 1000 with 400 paid and 200 with nothing paid give Unpaid 800;
        /// one return of 100 makes the arrears 700.
        /// </summary>
        private const string Returned = "(select coalesce(sum(OrderMoney),0) from tbl_WholesaleSalesReturnsBatch where customers_id=@id and OrderStatus<>'0')";

        private static MySqlParameter P(string name, object value) { return MySQLHelper.P(name, value ?? ""); }
        private static DataTable Q(string sql, params MySqlParameter[] ps) { return MySQLHelper.Query(sql, ps); }
        /// <summary>
        /// Turns an optional condition into ' and cond', and null, empty or blank text into
        /// nothing. The text is raw SQL placed after an existing where clause, without a leading
        /// and of its own.
        /// </summary>
        private static string And(string where) { return string.IsNullOrWhiteSpace(where) ? "" : " and " + where; }
        private static string Opt(string sql, string value, string text, string selected = null, params MySqlParameter[] ps)
        {
            // Runs the query and passes the table to ToOptions with the value and text column
            // names and the value to mark selected (null for none).
            return MySQLHelper.ToOptions(Q(sql, ps), value, text, selected);
        }
        /// <summary>
        /// A null scalar comes back as ''.
        /// </summary>
        private static string Str(string sql, params MySqlParameter[] ps) { return Convert.ToString(MySQLHelper.Scalar(sql, ps)) ?? ""; }
        private static double Num(string sql, string id) { return Convert.ToDouble(MySQLHelper.Scalar(sql, P("@id", id)) ?? 0); }

        public DataTable GetLanguageCaptionShow(string tableName)
        {
            // Field captions of one page in FieldOrder; the argument is matched against
            // FunFieldName.
            return Q("select FieldName, FieldCaption, FieldWidth from tbl_FiledConfig where FunFieldName=@t order by FieldOrder", P("@t", tableName));
        }

        public IList<MLanguage> GetLanguageCaptionList(string tableName)
        {
            // Same source as GetLanguageCaptionShow but with all columns, mapped to MLanguage by
            // ToList.
            return MySQLHelper.ToList<MLanguage>(Q("select * from tbl_FiledConfig where FunFieldName=@t order by FieldOrder", P("@t", tableName)));
        }

        public IList<moddatadictionary> GetCommonDataDictionaryList()
        {
            // The whole undeleted dictionary, ordered by type and then by value.
            return MySQLHelper.ToList<moddatadictionary>(Q("select * from tbl_datadictionary where IsDeleted='0' order by dataTypeNo, dataValue"));
        }

        /// <summary>
        /// Same as GetOnlyPageStatus with no extra condition.
        /// </summary>
        public string GetPageStatus(string TableName) { return GetOnlyPageStatus(TableName, null); }

        /// <summary>The statuses of a document table as options; whereStatus (SQL) narrows them.</summary>
        public string GetOnlyPageStatus(string TableName, string whereStatus)
        {
            // Options use dataValue as value and dataName as text, in dataValue order.
            return MySQLHelper.ToOptions(GetOnlyPageStatus_DataTable(TableName, whereStatus), "dataValue", "dataName");
        }

        public DataTable GetOnlyPageStatus_DataTable(string TableName, string whereStatus)
        {
            // Example: whereStatus "dataValue<>'9'" gives "... where dataTableName=@t and
            // dataValue<>'9' order by dataValue".
            return Q(Status + And(whereStatus) + " order by dataValue", P("@t", TableName));
        }

        public string GetPageStatusCheckbox(string TableName, string whereStatus)
        {
            StringBuilder sb = new StringBuilder();
            // Builds one checkbox per status row, all named after the table, so a form posts the
            // checked dataValue entries under that name. Values and names are written into the
            // HTML as stored.
            foreach (DataRow r in GetOnlyPageStatus_DataTable(TableName, whereStatus).Rows)
                sb.Append("<label><input type='checkbox' name='" + TableName + "' value='" + r["dataValue"] + "' />" + r["dataName"] + "</label>");
            return sb.ToString();
        }

        public DataTable GetTissueAgency() { return GetTissueList(); }
        public string GetTissueAgencySelectHtml() { return GetTissueAgencySelectHtml(null); }
        public string GetTissueAgencySelectHtml(string _TissueID) { return Opt(Tissue + " order by TissueID", "TissueID", "TissueName", _TissueID); }
        public DataTable GetTissueList() { return Q(Tissue + " order by TissueID"); }
        public DataTable GetTissueListWhere(string where) { return Q(Tissue + And(where) + " order by TissueID"); }

        /// <summary>The ids of the organisation's superiors, nearest first.</summary>
        public ArrayList GetSuperiorTissueByTissueId(string tissueId)
        {
            // Maps each organisation id to its parent id. This reads every row, deleted ones
            // included.
            Dictionary<string, string> parent = new Dictionary<string, string>();
            foreach (DataRow r in Q("select TissueID, TissueParentID from tbl_TissueAgency").Rows) parent[r[0].ToString()] = r[1].ToString();
            ArrayList list = new ArrayList();
            // The loop climbs the map. Each step replaces id by its parent and lists it while that
            // parent is itself a known organisation and not yet listed, which also ends the walk
            // on a cycle. With A→B, B→C and C→'0' and no row '0', starting from A gives [B, C]. An
            // id with no row gives an empty list.
            string id = tissueId ?? "";
            while (parent.TryGetValue(id, out id) && parent.ContainsKey(id) && !list.Contains(id)) list.Add(id);
            return list;
        }

        /// <summary>
        /// Employee id as value and name as text. The _ValueName variant uses the name for both.
        /// </summary>
        public string GetSelectEmployeesUser() { return Opt(Employees, "EmployeeID", "EmployeeName"); }
        public string GetSelectEmployeesUser_ValueName() { return Opt(Employees, "EmployeeName", "EmployeeName"); }
        public string GetSelectEmployeesUser_ValueID() { return Opt(Employees, "EmployeeID", "EmployeeName"); }
        public DataTable GetSelectEmployees() { return Q(Employees); }
        /// <summary>
        /// Same options as GetUserTableHtml: user ids with user names, in UserID order.
        /// </summary>
        public string GetPageUserSelect() { return GetUserTableHtml(); }
        public DataTable GetUserTable() { return Q(Users); }
        public string GetUserTableHtml() { return Opt(Users, "UserID", "UserName"); }
        public DataTable GetdepartmentList() { return Q(Depts); }
        public string GetdepartmentHtml() { return Opt(Depts, "DepartmentID", "DepartmentName"); }
        public string GetDepartmentSelectHtml() { return GetdepartmentHtml(); }
        public string Get_CheckDept() { return Opt("select * from tbl_CheckDept where IsDeleted='0' order by CheckDept_id", "CheckDept_id", "CheckDept_name"); }

        public string GetPageCustomersSelect() { return Opt(Cust + " order by customers_id", "customers_id", "customers_name"); }
        public DataTable GetPageCustomers() { return Q(Cust + " order by customers_id"); }

        /// <summary>Customers whose code or name contains the value.</summary>
        public DataTable GetPageCustomersLikeValue(string spLikeValue)
        {
            // The same @v serves both fragments, so a customer matches on its code or its name. An
            // empty or null value returns every customer.
            return Q(Cust + " and (customers_code" + Like + " or customers_name" + Like + ") order by customers_id", P("@v", spLikeValue));
        }

        public DataTable GetCustomersCityDataList()
        {
            // Distinct non-empty cities, sorted. GetCustomersCityDataSelect turns them into
            // options with the city as both value and text.
            return Q("select distinct customers_city from tbl_customers where IsDeleted='0' and customers_city<>'' order by customers_city");
        }

        public string GetCustomersCityDataSelect() { return MySQLHelper.ToOptions(GetCustomersCityDataList(), "customers_city", "customers_city"); }

        public DataTable GetCustomersAddressDataList()
        {
            return Q("select distinct customers_address from tbl_customers where IsDeleted='0' and customers_address<>'' order by customers_address");
        }

        public DataTable GetCustomersCodeAndName_SelectDataList(string spAddress)
        {
            // Exact address match, unlike the contains-match in
            // GetCustomersAddress_SelectDataList.
            return Q("select customers_id, customers_code, customers_name from tbl_customers where IsDeleted='0' and customers_address=@a order by customers_id", P("@a", spAddress));
        }

        /// <summary>Customers whose code, name or address contains the value.</summary>
        public DataTable GetCustomersAddress_SelectDataList(string spLikeValue)
        {
            // One @v is matched against code, name and address, and any of the three is enough.
            return Q("select customers_id, customers_code, customers_name, customers_address from tbl_customers where IsDeleted='0' and (customers_code"
                + Like + " or customers_name" + Like + " or customers_address" + Like + ") order by customers_id", P("@v", spLikeValue));
        }

        public DataTable GetCustomersAddressAndCustomersIDDataList()
        {
            return Q("select customers_id, customers_address from tbl_customers where IsDeleted='0' order by customers_id");
        }

        public DataTable Getcustomers_ProvincesDataList()
        {
            // One row for each distinct pair of province and city.
            return Q("select distinct customers_province, customers_city from tbl_customers where IsDeleted='0' order by customers_province, customers_city");
        }

        public DataTable GetCustomers_nameDataList() { return Q("select customers_id, customers_name from tbl_customers where IsDeleted='0' order by customers_id"); }
        /// <summary>
        /// strWhere is appended as raw SQL after IsDeleted='0'.
        /// </summary>
        public DataTable GetCustomerInfo(string strWhere) { return Q(Cust + And(strWhere) + " order by customers_id"); }

        /// <summary>Customers with the names of their group and area.</summary>
        public DataTable CustomersBaseInfo(string strWhere)
        {
            // The joins sit in a derived table t, so strWhere and the IsDeleted test can name
            // customer, group-name and area-name columns without aliases. The left joins keep
            // customers that have no group or area, with null names.
            return Q("select * from (select c.*, g.customers_groups_name, a.custareaName from tbl_customers c"
                + " left join tbl_customersgroups g on g.customers_groups_id=c.customersgroups_id left join tbl_customersarea a on a.custareaID=c.custareaID) t"
                + " where IsDeleted='0'" + And(strWhere) + " order by customers_id");
        }

        public string Getarea(string custareaID)
        {
            // custareaID only marks the selected option; every undeleted area is listed.
            return Opt("select * from tbl_customersarea where IsDeleted='0' order by custareaID", "custareaID", "custareaName", custareaID);
        }

        /// <summary>
        /// grouptype is passed as the selected group id, not used as a filter.
        /// </summary>
        public string GetCustomersGroupsSelect(string grouptype) { return Opt(Groups, "customers_groups_id", "customers_groups_name", grouptype); }
        public string GetCustomersGroup(string groups_type) { return GetCustomersGroupsSelect(groups_type); }
        /// <summary>
        /// Every undeleted group as JSON, in customers_groups_id order.
        /// </summary>
        public string GetCustomers_GroupDataList() { return MySQLHelper.ToJson(Q(Groups)); }

        /// <summary>True when the customer's arrears plus Money exceed its credit limit.</summary>
        public bool IsArrears(string CustomersID, decimal Money)
        {
            // Compares arrears plus @m with customers_CreditMoney, which MySQL yields as 1 or 0.
            // Example: unpaid 500, returned 100, Money 300 and credit 600 give 700 > 600, so 1 and
            // true. A total exactly equal to the credit gives false. A null scalar counts as 0, so
            // false.
            return Convert.ToInt32(MySQLHelper.Scalar("select " + Unpaid + "-" + Returned + "+@m > customers_CreditMoney from tbl_customers where customers_id=@id",
                P("@id", CustomersID), P("@m", Money)) ?? 0) == 1;
        }

        /// <summary>Unpaid audited wholesale sales less audited returns.</summary>
        public double GetCustomerArrearMoney(string CustomersID) { return Num("select " + Unpaid + "-" + Returned, CustomersID); }

        /// <summary>Unpaid audited wholesale sales, before returns.</summary>
        public double GetCustomerHaveArrear(string CustomersId) { return Num("select " + Unpaid, CustomersId); }

        /// <summary>Audited wholesale sales charged to the customer in the current month.</summary>
        public double GetCustomerSubMoney(string CustomerId)
        {
            // Sums the OrderMoney of the current calendar month, dated by AuditTime or by
            // InputTime where AuditTime is null. Both dates are formatted as yyyymm, so only month
            // and year must equal those of now.
            return Num("select coalesce(sum(OrderMoney),0) from tbl_WholesaleSalesConfirmOrder where customers_id=@id and OrderStatus<>'0'"
                + " and date_format(coalesce(AuditTime,InputTime),'%Y%m')=date_format(now(),'%Y%m')", CustomerId);
        }

        public string GetManufacturersSelect() { return Opt(Manu + " order by manufacturers_id", "manufacturers_id", "manufacturers_name"); }
        public DataTable GetManufacturersList() { return Q(Manu + " order by manufacturers_id"); }

        public DataTable GetManufacturers_LikeList(string spManufacturersName)
        {
            // Contains-match on the name; an empty or null name returns every manufacturer.
            return Q(Manu + " and manufacturers_name" + Like + " order by manufacturers_id", P("@v", spManufacturersName));
        }

        public DataTable GetManufacturersCityDataList()
        {
            return Q("select distinct manufacturers_city from tbl_manufacturers where IsDeleted='0' and manufacturers_city<>'' order by manufacturers_city");
        }

        public DataTable GetManufacturersAddressDataList()
        {
            return Q("select distinct manufacturers_address from tbl_manufacturers where IsDeleted='0' and manufacturers_address<>'' order by manufacturers_address");
        }

        public DataTable GetManufacturers_ProvincesDataList()
        {
            return Q("select distinct manufacturers_province, manufacturers_city from tbl_manufacturers where IsDeleted='0' order by manufacturers_province, manufacturers_city");
        }

        public DataTable GetManufacturers_nameDataList() { return Q("select manufacturers_id, manufacturers_name from tbl_manufacturers where IsDeleted='0' order by manufacturers_id"); }

        public DataTable GetDistributionUserCommonListDT(string spDisUserName, string spUserPost)
        {
            // @p='' lets an empty or null post match every user; otherwise UserPost must equal it.
            // With both arguments empty, as GetDistributionUserDataList passes them, every
            // undeleted user is returned.
            return Q("select * from tbl_DistributionUser where IsDeleted='0' and DistributionUser_name" + Like + " and (@p='' or UserPost=@p) order by DistributionUser_id",
                P("@v", spDisUserName), P("@p", spUserPost));
        }

        public DataTable GetGetDistributionCarCodeCommonListDT(string spCarCode)
        {
            // GetDistributionCarDataList passes '' here to get every undeleted car, ordered by
            // CarCode.
            return Q("select * from tbl_DistributionCar where IsDeleted='0' and CarCode" + Like + " order by CarCode", P("@v", spCarCode));
        }

        public DataTable GetDistributionCarDataList() { return GetGetDistributionCarCodeCommonListDT(""); }
        public DataTable GetDistributionUserDataList() { return GetDistributionUserCommonListDT("", ""); }

        /// <summary>
        /// Options for one dictionary type, with dataValue as value and dataName as text.
        /// </summary>
        public string GetDatadictionarySelect(string dataTypeNo) { return MySQLHelper.ToOptions(GetDatadictionary(dataTypeNo), "dataValue", "dataName"); }

        public DataTable GetDatadictionary(string dataTypeNo)
        {
            return Q("select * from tbl_datadictionary where IsDeleted='0' and dataTypeNo=@t order by dataValue", P("@t", dataTypeNo));
        }

        public string GetPageStorageSelect() { return MySQLHelper.ToOptions(GetPageStorageDataTable(), "storage_id", "storage_name"); }
        public DataTable GetPageStorageDataTable() { return Q(Storage + " order by storage_id"); }
        /// <summary>
        /// The warehouse's storage_man value, or '' when there is no match.
        /// </summary>
        public string GetStorageManByStorageId(string StorageId) { return Str("select storage_man from tbl_storage where storage_id=@id", P("@id", StorageId)); }

        public string GetStorageManNameByStorageId(string StorageId)
        {
            // The inner join on UserID gives the manager's user name. It is '' when either the
            // warehouse or the user is missing.
            return Str("select u.UserName from tbl_storage s join tbl_sysuser u on u.UserID=s.storage_man where s.storage_id=@id", P("@id", StorageId));
        }

        /// <summary>The stores: organisations of type 1.</summary>
        public string GetStoreSelect() { return Opt(Tissue + " and TissueType='1' order by TissueID", "TissueID", "TissueName"); }

        public string GetStorageAreaSelectHtml() { return GetStorageAreaSelectHtml(null); }

        public string GetStorageAreaSelectHtml(string id)
        {
            // The id only marks the selected area; every undeleted area is listed.
            return Opt("select * from tbl_storage_Area where IsDeleted='0' order by storageArea_ID", "storageArea_ID", "storageAreaName", id);
        }

        public string GetStorageSpacesSelectHtml() { return storage_SpacesList(null, null); }

        /// <summary>The spaces of a warehouse (all where none is given), the chosen one selected.</summary>
        public string storage_SpacesList(string storage_id, string storage_SpacesList)
        {
            // @s='' makes the warehouse optional: null or '' lists every space, otherwise only
            // that warehouse's spaces. The second argument only marks the selected space.
            return Opt(Spaces + " and (@s='' or storage_id=@s) order by storageSpaces_ID", "storageSpaces_ID", "storageSpacesName", storage_SpacesList, P("@s", storage_id));
        }

        public string Storage_SpacesDataSelectHtml(string TissueID)
        {
            // Prefix match on TissueID: '01' covers warehouses of '01', '0102' and so on. No
            // option is marked selected.
            return Opt(Spaces + " and storage_id in (select storage_id from tbl_storage where TissueID like concat(@t,'%')) order by storageSpaces_ID",
                "storageSpaces_ID", "storageSpacesName", null, P("@t", TissueID));
        }

        public string GetPageStorageSelectByTissue(string tissueID) { return MySQLHelper.ToOptions(GetDtStorageSelectByTissue(tissueID), "storage_id", "storage_name"); }

        /// <summary>The warehouses of the organisation and of those under it.</summary>
        public DataTable GetDtStorageSelectByTissue(string tissueID)
        {
            // Same prefix match as Storage_SpacesDataSelectHtml. An empty or null id returns every
            // undeleted warehouse.
            return Q(Storage + " and TissueID like concat(@t,'%') order by storage_id", P("@t", tissueID));
        }

        public string GetPageStorageSelectByTissueHtml(string tissueID) { return GetPageStorageSelectByTissue(tissueID); }

        /// <summary>The warehouses of the organisation and of its parent.</summary>
        public DataTable GetTissueAndAparentTissueToStorageDataList(string spTissueID)
        {
            // The subquery gives the parent id. When the organisation has no row it gives null,
            // and only warehouses of the given id itself can match.
            return Q(Storage + " and TissueID in (@t, (select TissueParentID from tbl_TissueAgency where TissueID=@t)) order by storage_id", P("@t", spTissueID));
        }

        public string GetTissueAndAparentTissueToStorageSelectHtml(string spTissueID)
        {
            return MySQLHelper.ToOptions(GetTissueAndAparentTissueToStorageDataList(spTissueID), "storage_id", "storage_name");
        }

        public DataTable GetStoresinfoCityJson()
        {
            // Distinct non-empty cities of the stores, sorted, returned as a table.
            return Q("select distinct TissueCity from tbl_TissueAgency where IsDeleted='0' and TissueType='1' and TissueCity<>'' order by TissueCity");
        }

        public DataTable GetStores_addressJson()
        {
            // Every undeleted store with its city and address, in TissueID order.
            return Q("select TissueID, TissueName, TissueCity, TissueAddress from tbl_TissueAgency where IsDeleted='0' and TissueType='1' order by TissueID");
        }

        public string GetProductBrandSelectHtml()
        {
            return Opt("select * from tbl_ProductBrand where IsDeleted='0' order by ProductBrand_id", "ProductBrand_id", "ProductBrand_name");
        }

        public string GetProductPropertiesSelectHtml()
        {
            return Opt("select * from tbl_ProductProperties where IsDeleted='0' order by PropertiesID", "PropertiesID", "PropertiesName");
        }

        public DataTable GetCargoclassDataInfo(string strWhere) { return Q("select * from tbl_cargoclass where IsDeleted='0'" + And(strWhere) + " order by cargoclass_id"); }
        public DataTable GetProductsDataInfo(string strWhere) { return Q("select * from tbl_products where IsDeleted='0'" + And(strWhere) + " order by products_id"); }
        /// <summary>
        /// The unit name serves as both value and text, so a chosen option yields the name, not
        /// numunit_id.
        /// </summary>
        public string GetUnitDataList() { return Opt("select * from tbl_numunit where IsDeleted='0' order by numunit_id", "numunit_name", "numunit_name"); }
        public DataTable GetPackingFormatDataSelect() { return Q("select * from tbl_PackingFormat where IsDeleted='0' order by PackingFormat_id"); }

        public string GetMemberClassNameHtml()
        {
            // Lists every classification; this query has no IsDeleted test.
            return Opt("select * from tbl_MemberClassification order by MemberClassification_id", "MemberClassification_id", "MemberClassification_name");
        }

        /// <summary>The pay types as options (wheresql narrows them), name selected.</summary>
        public string Getpaytype(string wheresql, string name)
        {
            // name is the paytype_id to mark selected. wheresql is raw SQL added after
            // IsDeleted='0'.
            return Opt("select * from tbl_paytype where IsDeleted='0'" + And(wheresql) + " order by paytype_id", "paytype_id", "paytype_name", name);
        }

        /// <summary>
        /// Every company row as JSON, in Company_id order.
        /// </summary>
        public string GetMycompanyInfoJson() { return MySQLHelper.ToJson(Q("select * from tbl_MyCompany order by Company_id")); }

        public IList<ModTsysconfig> GetTsysconfigList()
        {
            return MySQLHelper.ToList<ModTsysconfig>(Q("select * from tbl_tsysconfig order by sconNO"));
        }

        public IList<modCompanyDocumentsPrintConfig> GetSysCompanyDocumentsPrintConfigList()
        {
            return MySQLHelper.ToList<modCompanyDocumentsPrintConfig>(Q("select * from tbl_CompanyDocumentsPrintConfig order by PrintConfig_id"));
        }

        /// <summary>The parameters of a data type as options (value, name).</summary>
        public string GettsysconfigDataSelect(string dataID)
        {
            // dataID is matched against dataTypeNo. The options take sconValue as value and
            // sconName as text, in sconNO order.
            return Opt("select * from tbl_tsysconfig where dataTypeNo=@t order by sconNO", "sconValue", "sconName", null, P("@t", dataID));
        }

        /// <summary>POS shifts with the names of user and organisation.</summary>
        public DataTable GetPosSchedulingDataInfo(string strWhere)
        {
            // The derived table x lets strWhere name UserName and TissueName directly, and 'where
            // 1=1' gives And a clause to attach to. The left joins keep shifts whose user or
            // organisation row is missing.
            return Q("select * from (select s.*, u.UserName, t.TissueName from tbl_PosScheduling s left join tbl_sysuser u on u.UserID=s.UserID"
                + " left join tbl_TissueAgency t on t.TissueID=s.TissueID) x where 1=1" + And(strWhere) + " order by SchedulingDate, PosScheduling_id");
        }
    }
}
