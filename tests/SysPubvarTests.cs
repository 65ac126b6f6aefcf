/*
 * Checks the shared lookup queries and HTML pickers of the common and product classes against a
 * live database: captions, status dictionaries, organisations, users, customers, suppliers,
 * warehouses, products, delivery, company settings and scheduling. Most tests read rows the
 * database already holds, such as the organisations "01" and "0101", the warehouses S01 and S02
 * and the product P001. Customer, supplier and scheduling tests first insert their own rows
 * through MySQLHelper, with keys from Code(), and then look for them. Pickers are checked by
 * searching for whole "<option …>" fragments in the returned HTML.
 */
using System;
using System.Data;
using System.Linq;
using SYS.Bll.SysPubvar;
using SYS.Cmn.MySqlControl;
using SYS.Model.SysPubvar;
using Xunit;

namespace Tests
{
    public class SysPubvarTests
    {
        /// <summary>
        /// Builds "T" plus 8 hex digits of a new Guid, so the rows inserted here do not clash with
        /// existing data.
        /// </summary>
        private static string Code() { return "T" + Guid.NewGuid().ToString("N").Substring(0, 8); }
        private static void Sql(string sql, string id) { MySQLHelper.Execute(sql, MySQLHelper.P("@id", id)); }
        /// <summary>
        /// Looks for a row whose column, picked by position when col is an int or by name
        /// otherwise, reads as v. This lets tests check lists whose column names are not fixed.
        /// </summary>
        private static bool Has(DataTable dt, object col, string v) { return dt.Rows.Cast<DataRow>().Any(r => (col is int i ? r[i] : r[(string)col]).ToString() == v); }
        /// <summary>
        /// xUnit makes a new class instance for each test, so every test gets its own pair of
        /// business objects.
        /// </summary>
        private readonly bllsyscommon c = new bllsyscommon();
        private readonly bllProductBaseInfo pb = new bllProductBaseInfo();

        [Fact]
        public void Captions_and_layouts()
        {
            Assert.Equal("Code", c.GetLanguageCaptionShow("sp_TissueAgencyShowField").Rows[0]["FieldCaption"]);
            // Index 1 is the second caption of the unit layout, expected to be the unit name.
            Assert.Equal("numunit_name", c.GetLanguageCaptionList("sp_numunitField")[1].FieldName);
            Assert.Contains("DistributionUser_name", c.GetDistributionUserCommonField("admin"));
            Assert.Contains("TissueName", c.GetLanguageCaptionShow("sp_TissueAgencyShowField", "admin"));
        }

        /// <summary>
        /// Statuses come from a dictionary keyed by table name. The filter "dataValue&lt;'3'"
        /// compares text, so status 3 "Returned" drops out while 1 "Audited" stays.
        /// </summary>
        [Fact]
        public void Dictionaries_statuses_pay_types_units_packing_member_categories()
        {
            Assert.Contains("<option value='1'>Audited</option>", c.GetPageStatus("tbl_WholesaleSalesOrder"));
            Assert.DoesNotContain("Returned", c.GetOnlyPageStatus("tbl_WholesaleSalesOrder", "dataValue<'3'"));
            Assert.Equal(2, c.GetOnlyPageStatus_DataTable("tbl_WholesaleSalesReturnsBatch", "").Rows.Count);
            Assert.Contains("type='checkbox' name='tbl_WholesaleSalesOrder' value='3' />Returned", c.GetPageStatusCheckbox("tbl_WholesaleSalesOrder", null));
            // The second argument marks the matching pay type as selected. The first is a filter,
            // and excluding 01 is expected to remove "Cash".
            Assert.Contains("<option value='02' selected=\"selected\">Card</option>", c.Getpaytype("", "02"));
            Assert.DoesNotContain("Cash", c.Getpaytype("paytype_id<>'01'", ""));
            Assert.Contains("<option value='piece'>piece</option>", c.GetUnitDataList());
            Assert.Equal("Carton of 12", c.GetPackingFormatDataSelect().Rows[0]["PackingFormat_name"]);
            Assert.Contains("<option value='MC01'>Regular member</option>", c.GetMemberClassNameHtml());
            Assert.Contains("<option value='042001'>By product</option>", c.GetDatadictionarySelect("042"));
            Assert.Contains(c.GetCommonDataDictionaryList(), d => d.dataValue == "042002");
        }

        /// <summary>
        /// GetAllTissueByTissueId returns a comma-led list of an organisation and those below it.
        /// For "01" this begins ",01,0101", and for "0101" it begins ",0101" and leaves out its
        /// parent.
        /// </summary>
        [Fact]
        public void Organisations()
        {
            Assert.StartsWith(",01,0101", c.GetAllTissueByTissueId("01"));
            Assert.StartsWith(",0101", c.GetAllTissueByTissueId("0101"));
            // The appended comma lets the search for ",01," also catch "01" as the last item of
            // the list.
            Assert.DoesNotContain(",01,", c.GetAllTissueByTissueId("0101") + ",");
            Assert.Equal(new object[] { "01" }, c.GetSuperiorTissueByTissueId("0101").ToArray());
            Assert.Contains("<option value='0101' selected=\"selected\">City store</option>", c.GetTissueAgencySelectHtml("0101"));
            Assert.Single(c.GetTissueListWhere(" TissueID='0101' ").Rows);
            // Storages of an organisation include those of its parents, so warehouse S01 is
            // expected for store 0101.
            Assert.True(Has(c.GetTissueAndAparentTissueToStorageDataList("0101"), 0, "S01") && Has(c.GetTissueList(), 0, "0101"));
            Assert.Contains("value='S01'", c.GetTissueAndAparentTissueToStorageSelectHtml("0101"));
        }

        [Fact]
        public void Users_employees_departments()
        {
            Assert.Contains("<option value='admin'>Administrator</option>", c.GetPageUserSelect());
            Assert.Contains("<option value='cashier'>Store cashier</option>", c.GetUserTableHtml());
            Assert.Contains("<option value='E0001'>Warehouse keeper</option>", c.GetSelectEmployeesUser());
            Assert.Contains("<option value='Warehouse keeper'>", c.GetSelectEmployeesUser_ValueName());
            Assert.True(Has(c.GetSelectEmployees(), 0, "E0001"));
            Assert.Contains("<option value='D01'>Management</option>", c.GetdepartmentHtml());
            Assert.True(Has(c.GetdepartmentList(), 0, "D01"));
            Assert.Contains("Stock check team", c.Get_CheckDept());
        }

        /// <summary>
        /// A customer is inserted whose id, code and name are all the new key. Its city is the key
        /// plus "c", its address the key plus " Road", its group is '1' and its area is 0101.
        /// </summary>
        [Fact]
        public void Customers()
        {
            string id = Code(), city = id + "c", addr = id + " Road";
            Sql("insert into tbl_customers (customers_id, customers_code, customers_name, customers_province, customers_city, customers_address, customersgroups_id, custareaID)"
                + " values (@id, @id, @id, 'North', concat(@id,'c'), concat(@id,' Road'), '1', '0101')", id);
            // Dropping the leading "T" still finds the customer, so the search is expected to
            // match part of the value.
            Assert.Single(c.GetPageCustomersLikeValue(id.Substring(1)).Rows);
            Assert.Equal(id, c.GetCustomersCodeAndName_SelectDataList(addr).Rows[0]["customers_code"]);
            Assert.Single(c.GetCustomersAddress_SelectDataList(id + " R").Rows);
            Assert.True(Has(c.GetCustomersAddressDataList(), 0, addr) && Has(c.GetCustomersAddressAndCustomersIDDataList(), 0, id));
            Assert.Contains("<option value='" + city + "'>", c.GetCustomersCityDataSelect());
            // The provinces list carries the city in its second column, hence position 1.
            Assert.True(Has(c.GetCustomersCityDataList(), 0, city) && Has(c.Getcustomers_ProvincesDataList(), 1, city));
            Assert.True(Has(c.GetCustomers_nameDataList(), 0, id) && Has(c.GetPageCustomers(), 0, id));
            Assert.Contains("<option value='" + id + "'>", c.GetPageCustomersSelect());
            Assert.Single(c.GetCustomerInfo("customers_city='" + city + "'").Rows);
            DataRow b = c.CustomersBaseInfo("customers_id='" + id + "'").Rows[0];
            // The base info joins the group and area tables, giving "Wholesale" and "North city".
            Assert.Equal("Wholesale North city", b["customers_groups_name"] + " " + b["custareaName"]);
            Assert.Contains("<option value='0101' selected=\"selected\">North city</option>", c.Getarea("0101"));
            Assert.Contains("<option value='1' selected=\"selected\">Wholesale</option>", c.GetCustomersGroupsSelect("1"));
            Assert.Contains("value='1'", c.GetCustomersGroup(""));
            Assert.Contains("Wholesale", c.GetCustomers_GroupDataList());
        }

        [Fact]
        public void Status_pickers_of_stock_documents_and_store_orders()
        {
            Assert.Contains("<option value='2'>Confirmed</option>", c.GetPageStatus("tbl_InOutInventory"));
            // Each of the eight store document tables is expected to have exactly the statuses
            // New, Audited and Stopped, in that order.
            foreach (string t in new[] { "AadjustRetailPrice", "AadjustMembershipPrice", "ProductChangePrice", "AllProductsDiscount", "ProductsOnSale", "ProductBundling", "Redemption", "CouponBathCreate" })
                Assert.Equal("New Audited Stopped", string.Join(" ", c.GetOnlyPageStatus_DataTable("tbl_Stores" + t, "").Rows.Cast<DataRow>().Select(r => r["dataName"])));
        }

        /// <summary>
        /// Two customers share one city in different provinces, and the city must still appear once
        /// in both the list and the picker.
        /// </summary>
        [Fact]
        public void A_city_of_two_provinces_is_listed_once()
        {
            string id = Code();
            Sql("insert into tbl_customers (customers_id, customers_name, customers_province, customers_city) values (@id, @id, 'North', @id), (concat(@id,'b'), @id, 'South', @id)", id);
            Assert.Single(c.GetCustomersCityDataList().Select("customers_city='" + id + "'"));
            // Splitting on the option value gives 2 parts when the value occurs exactly once, and
            // 3 if it were listed twice.
            Assert.Equal(2, c.GetCustomersCityDataSelect().Split("value='" + id + "'").Length);
        }

        /// <summary>
        /// Credit limit 100. Audited orders a (80, unpaid) and b (50, paid in full), unaudited
        /// order c (500) and an audited return of 10. Expected results: arrears 80 - 10 = 70,
        /// unpaid orders 80, audited order total 80 + 50 = 130, with c left out.
        /// </summary>
        [Fact]
        public void Customer_over_its_credit_limit()
        {
            string id = Code();
            Sql("insert into tbl_customers (customers_id, customers_code, customers_name, customers_CreditMoney) values (@id, @id, @id, 100)", id);
            Sql("insert into tbl_WholesaleSalesConfirmOrder (WholesaleSalesConfirmOrder_id, customers_id, OrderMoney, PaidMoney, OrderStatus, AuditTime) values"
                + " (concat(@id,'a'), @id, 80, 0, '1', now()), (concat(@id,'b'), @id, 50, 50, '1', now()), (concat(@id,'c'), @id, 500, 0, '0', null)", id);
            Sql("insert into tbl_WholesaleSalesReturnsBatch (WholesaleSalesReturnsBatch_id, customers_id, OrderMoney, OrderStatus) values (@id, @id, 10, '1')", id);
            Assert.Equal(70d, c.GetCustomerArrearMoney(id));
            Assert.Equal(80d, c.GetCustomerHaveArrear(id));
            Assert.Equal(130d, c.GetCustomerSubMoney(id));
            // 70 + 30 = 100 only reaches the limit, while 70 + 31 = 101 exceeds it. A customer
            // with no data is never in arrears.
            Assert.False(c.IsArrears(id, 30));
            Assert.True(c.IsArrears(id, 31));
            Assert.False(c.IsArrears(Code(), 1));
        }

        [Fact]
        public void Suppliers()
        {
            string id = Code();
            Sql("insert into tbl_manufacturers (manufacturers_id, manufacturers_code, manufacturers_name, manufacturers_province, manufacturers_city, manufacturers_address)"
                + " values (@id, @id, @id, 'West', concat(@id,'c'), concat(@id,'a'))", id);
            // Dropping the first two characters of the key still matches, so supplier search is
            // expected to find part of the code.
            Assert.Single(c.GetManufacturers_LikeList(id.Substring(2)).Rows);
            Assert.Contains("<option value='" + id + "'>" + id + "</option>", c.GetManufacturersSelect());
            Assert.True(Has(c.GetManufacturersList(), 0, id) && Has(c.GetManufacturers_nameDataList(), 1, id));
            Assert.True(Has(c.GetManufacturersCityDataList(), 0, id + "c") && Has(c.GetManufacturers_ProvincesDataList(), 1, id + "c"));
            Assert.True(Has(c.GetManufacturersAddressDataList(), 0, id + "a"));
        }

        [Fact]
        public void Warehouses_areas_spaces_stores_and_managers()
        {
            Assert.Contains("<option value='S01'>Central warehouse</option>", c.GetPageStorageSelect());
            // The manager id and the manager name are both expected for S02: the user "cashier",
            // named "Store cashier".
            Assert.Equal("cashier", c.GetStorageManByStorageId("S02"));
            Assert.Equal("Store cashier", c.GetStorageManNameByStorageId("S02"));
            // The store picker lists store 0101 but not the head-office organisation 01.
            Assert.Contains("value='0101'", c.GetStoreSelect());
            Assert.DoesNotContain("value='01'", c.GetStoreSelect());
            Assert.Contains("<option value='A01' selected=\"selected\">Area A</option>", c.GetStorageAreaSelectHtml("A01"));
            Assert.Contains("<option value='SP02' selected=\"selected\">Shelf A2</option>", c.storage_SpacesList("S01", "SP02"));
            // Spaces for organisation 01 include SP01, but those for store 0101 do not, so SP01 is
            // expected to sit under the head office only.
            Assert.Contains("value='SP01'", c.Storage_SpacesDataSelectHtml("01"));
            Assert.DoesNotContain("value='SP01'", c.Storage_SpacesDataSelectHtml("0101"));
            Assert.DoesNotContain("value='S01'", c.GetPageStorageSelectByTissueHtml("0101"));
            Assert.Equal("S02", c.GetDtStorageSelectByTissue("0101").Rows[0]["storage_id"]);
            Assert.True(Has(c.GetStoresinfoCityJson(), 0, "Springfield"));
            Assert.True(Has(c.GetStores_addressJson(), "TissueAddress", "2 Market Street"));
        }

        [Fact]
        public void Products_brands_properties_categories_units()
        {
            Assert.Contains("<option value='B01'>House brand</option>", c.GetProductBrandSelectHtml());
            Assert.Contains("<option value='PR01'>Standard</option>", c.GetProductPropertiesSelectHtml());
            Assert.Contains("<option value='C0101' selected=\"selected\">Snacks</option>", c.GetCargoclassSelectHtml("C0101"));
            Assert.Equal("C0101", c.GetCargoclassDataInfo("cargoclass_parentid='C01'").Rows[0]["cargoclass_id"]);
            Assert.Equal("Crackers", c.GetProductsDataInfo("products_id='P001'").Rows[0]["products_name"]);
            // The unit is passed as "BOX" yet "box" is marked selected, so the match is expected
            // to ignore case. The units of P001 are listed piece first, then box.
            Assert.Equal("<option value='piece'>piece</option><option value='box' selected=\"selected\">box</option>", c.GetProductsUnitSelectHtmlByPid("P001", "BOX"));
        }

        [Fact]
        public void Delivery_staff_and_vehicles()
        {
            // The first argument is matched as part of a name, and a type with no staff returns an
            // empty table.
            Assert.Single(c.GetDistributionUserCommonListDT("First dr", "driver").Rows);
            Assert.Empty(c.GetDistributionUserCommonListDT("", "nobody").Rows);
            Assert.Equal("DC01", c.GetGetDistributionCarCodeCommonListDT("VAN-0").Rows[0]["DistributionCar_id"]);
        }

        [Fact]
        public void Company_settings_and_print_configuration()
        {
            Assert.Contains("\"CompanyName\":\"Retail back office\"", c.GetMycompanyInfoJson());
            Assert.Equal("0.8", c.GetTsysconfigList().First(s => s.sconName == "AllowMaxOrderDisCount").sconValue);
            Assert.Contains(c.GetSysCompanyDocumentsPrintConfigList(), p => p.DocumentsTableName == "tbl_PosRetailMainOrder");
            // The config picker uses the parameter value as the option value and the name as its
            // text.
            Assert.Contains("<option value='0.8'>AllowMaxOrderDisCount</option>", c.GettsysconfigDataSelect(""));
        }

        /// <summary>
        /// The shift inserted for user cashier at store 0101 is read back with the user and
        /// organisation names joined in.
        /// </summary>
        [Fact]
        public void Pos_scheduling()
        {
            string shift = Code();
            Sql("insert into tbl_PosScheduling (TissueID, UserID, SchedulingDate, ShiftName) values ('0101', 'cashier', curdate(), @id)", shift);
            DataRow r = c.GetPosSchedulingDataInfo("ShiftName='" + shift + "'").Rows[0];
            Assert.Equal("Store cashier", r["UserName"]);
            Assert.Equal("City store", r["TissueName"]);
        }

        [Fact]
        public void Product_lookup_lists_and_trees()
        {
            // Rate_value is a decimal column, so it is compared with 0.13m, and the second rate
            // row carries the tree id R13.
            Assert.Equal(0.13m, pb.GetRateDataList().Rows[1]["Rate_value"]);
            Assert.Equal("R13", pb.GetRateDataListTree().Rows[1]["id"]);
            Assert.Equal("PR01", pb.GetProductPropertiesDataList().Rows[0]["PropertiesID"]);
            Assert.Equal("Standard", pb.GetProductPropertiesDataListTree().Rows[0]["name"]);
            Assert.Equal("M01", pb.GetManufacturersDataListTree("First", "M0", "Springfield").Rows[0]["id"]);
            // The same name with the city "Nowhere" returns nothing, so every filter must match.
            Assert.Empty(pb.GetManufacturersDataListTree("First", "", "Nowhere").Rows);
            // The area tree gives each row an id and a parent id, and area 0101 is expected under
            // 01.
            Assert.Contains(pb.Getarea().Rows.Cast<DataRow>(), r => r["id"].ToString() == "0101" && r["pId"].ToString() == "01");
            Assert.True(Has(pb.GetUser(), 0, "admin"));
            Assert.False(Has(pb.GetUser_City("Springfield"), 0, "admin"));
            Assert.True(Has(pb.GetStorageAreaDataTable(), 0, "A01") && Has(pb.GetStorageSpacesDataTable(), 0, "SP01") && Has(pb.GetUnitDataList(), 0, "U01"));
            Assert.Single(pb.GetCurrency("Currency_id='USD'").Rows);
        }

        [Fact]
        public void Product_selection_and_price_selection()
        {
            // The name part "Crack" in warehouse S01 finds one product, with a stock of 100.
            DataTable dt = pb.GetProductDataList(new MProductsQuery { products_name = "Crack", storage_id = "S01" });
            Assert.Single(dt.Rows);
            Assert.Equal(100m, dt.Rows[0]["stocksdetail_Number"]);
            // The second argument is a quoted id list, and among the rows whose id starts with
            // "P00" only P002 is expected, with P001 not in the result.
            dt = pb.GetProductsPriceSelectList(new MProductsQuery { cargoclass_id = "C01", manufacturers_id = "M01" }, "'P001'");
            Assert.Equal("P002", dt.Rows.Cast<DataRow>().Single(r => r["products_id"].ToString().StartsWith("P00"))["products_id"]);
        }

        [Fact]
        public void Store_and_customer_discounts_and_initial_data()
        {
            Assert.Contains("\"TissueDisCount\":0.98", pb.GetDiscountStoresinfo("0101"));
            Assert.Contains("\"DisCount\":0.95", pb.GetDiscountCustomers("K01"));
            // The pattern counts cells that hold the string "S01" or "S02", and P001 is expected
            // to have one initial row in each of those warehouses.
            Assert.Equal(2, pb.GetInitialization("P001").Rows.Cast<DataRow>().Count(r => r["storage_id"] is "S01" or "S02"));
        }

        [Fact]
        public void Product_layouts_and_captions()
        {
            Assert.Equal("products_name", pb.GetSelectProductShowField().Rows[1]["FieldName"]);
            // The layout table of the product query has exactly 4 fields, and the overload taking
            // a user returns the layout as text instead.
            Assert.Equal(4, pb.GetProductsQueryField().Rows.Count);
            Assert.Contains("products_name", pb.GetProductsQueryField("admin"));
            Assert.Contains("products_name", pb.GetProductsPriceSelectList("admin"));
        }
    }
}
