/*
 * Tests the master-data business classes against the database: units, check departments, brands,
 * properties, both dictionaries, status texts, in/out types, categories, customers, regions,
 * groups, suppliers, products, warehouses and their spaces, storage placements and store retail
 * price orders. Each test makes unique keys with Code and, where a product is needed, a fresh one
 * with NewProduct. It then runs add, exists, update, read, list and delete, asserting the counts
 * or codes each call returns. Several expected texts, such as "House brand", "First supplier",
 * "Wholesale", "Shelf A2", "New" and "Audited", come from rows the tests never insert, so they
 * depend on data already in the database. The deleted-key test shows that deleting a unit, a
 * supplier or a category leaves its key still reported as existing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYS.Bll.basicinfo;
using SYS.Model.basicinfo;
using SYS.Model.Inventory;
using SYS.Model.ProductsComm;
using SYS.Model.SysPubvar;
using Xunit;
using Dict = SYS.Model.setting.moddataDictionary;
using DType = SYS.Model.SysSettingMsg.moddatatype;

namespace Tests
{
    public class BasicInfoTests
    {
        /// <summary>
        /// Gives "T" plus 8 hex digits of a new GUID, such as "T3f2a9c1b". Several tests slice it,
        /// for example Substring(1, 6) for the six hex digits.
        /// </summary>
        private static string Code() { return "T" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// List calls get the first page of 10 rows, so any test expecting one row relies on its
        /// filter being narrow.
        /// </summary>
        private static modDataByPage Page() { return new modDataByPage { PageIndex = 1, PageSize = 10 }; }

        /// <summary>
        /// Creates a product with two units, two suppliers and two models, plus one stock row of 5
        /// when a warehouse is given. Add must return 1. Later tests depend on these counts: for
        /// example, the packaging view on page 2 with a page size of 1 expects the "box" unit of 6.
        /// </summary>
        private static string NewProduct(string storage = null)
        {
            string id = Code();
            // The base unit is named after the product's own id, not after any unit record. The
            // unit test relies on this when it checks that the product's unit changes.
            var units = new List<modproduct_Unit> { new() { products_Unit = id, products_UnitCount = 1 }, new() { products_Unit = "box", products_UnitCount = 6 } };
            // Only M01 is flagged as the main supplier. The second supplier leaves IsMain unset.
            var suppliers = new List<modproducts_suppliers> { new() { manufacturers_id = "M01", IsMain = "1" }, new() { manufacturers_id = "M02" } };
            var models = new List<modproducts_model> { new() { products_model = "red" }, new() { products_model = "blue" } };
            var stock = storage == null ? null : new List<modstocksdetail> { new() { storage_id = storage, stocksdetail_Number = 5 } };
            Assert.Equal(1, new bllproducts().Add(new modproducts { products_id = id, products_encode = id, products_name = "Test " + id, products_Unit = id,
                ProductBrand_id = "B01", cargoclass_id = "C0101", products_retailPrice = 9 }, units, suppliers, models, stock));
            return id;
        }

        [Fact]
        public void Units_are_kept_renamed_in_products_and_a_duplicate_name_is_reported()
        {
            Bllnumunit bll = new Bllnumunit();
            string id = Code(), p = NewProduct();
            Assert.Equal(1, bll.Add(new modnumunit { numunit_id = id, numunit_name = id, Inputer = "admin" }));
            Assert.True(bll.Exists(id));
            // With the "add" mode and no own id, a taken name reports true. With "edit" and the
            // unit's own id, its own record does not count as a clash.
            Assert.True(bll.Exist(id, "", "add"));
            Assert.False(bll.Exist(id, id, "edit"));
            Assert.Equal(1, bll.Update(new modnumunit { numunit_id = id, numunit_name = id + "x" }));
            Assert.Equal(id + "x", bll.GetModel(id).numunit_name);
            // The filter on `id` still finds the unit whose name is now id + "x".
            Assert.Equal(1, bll.GetList(new modnumunit { numunit_name = id }, Page()).Rows.Count);
            // The test expects a count of 2. Afterwards the product's unit and one of its unit
            // rows read `id`, the string passed in, not the unit's current name id + "x".
            Assert.Equal(2, bll.UpdateUnitList(p, id, "admin"));
            Assert.Equal(id, new bllproducts().GetModel(p).products_Unit);
            Assert.Contains(id, new bllproducts().GetProducts_Unit(p).Rows.Cast<DataRow>().Select(r => r["products_Unit"].ToString()));
            Assert.Equal(1, bll.Delete(new modnumunit { numunit_id = id }));
        }

        [Fact]
        public void Check_departments_brands_and_properties_are_kept()
        {
            string id = Code();
            bllCheckDept dept = new bllCheckDept();
            Assert.Equal(1, dept.Add(new modCheckDept { CheckDept_id = id, CheckDept_name = "Team " + id, TissueID = "01" }));
            // The update carries only the remark, and the read-back checks that remark.
            Assert.Equal(1, dept.Update(new modCheckDept { CheckDept_id = id, CheckDept_remark = "r" }));
            Assert.Equal("r", dept.GetModel(id).CheckDept_remark);
            // A filter on the bare key finds the department named "Team " + id.
            Assert.Equal(1, dept.GetList(new modCheckDept { CheckDept_name = id }, Page()).Rows.Count);
            Assert.Equal(1, dept.Delete(new modCheckDept { CheckDept_id = id }));

            bllProductBrand brand = new bllProductBrand();
            Assert.Equal(1, brand.Add(new modProductBrand { ProductBrand_id = id, ProductBrand_name = id }));
            Assert.Equal(1, brand.Update(new modProductBrand { ProductBrand_id = id, ProductBrand_name = id + "b" }));
            Assert.Equal(id + "b", brand.GetModel(id).ProductBrand_name);
            Assert.Equal(1, brand.GetList(new modProductBrand { ProductBrand_name = id + "b" }, Page()).Rows.Count);
            Assert.Equal(1, brand.Delete(new modProductBrand { ProductBrand_id = id }));

            bllProductProperties prop = new bllProductProperties();
            Assert.Equal(1, prop.Add(new modProductProperties { PropertiesID = id, PropertiesName = id }));
            Assert.Equal(1, prop.Update(new modProductProperties { PropertiesID = id, PropertiesRemark = "r" }));
            Assert.Equal("r", prop.GetModel(id).PropertiesRemark);
            Assert.Equal(1, prop.GetList(new modProductProperties { PropertiesName = id }, Page()).Rows.Count);
            Assert.Equal(1, prop.Delete(new modProductProperties { PropertiesID = id }));
        }

        [Fact]
        public void Dictionary_entries_and_status_texts_are_looked_up()
        {
            // The GetDataTable overload with two arguments takes the type number and then a raw
            // where clause.
            blldataDictionary dict = new blldataDictionary("mysql");
            string type = Code();
            Assert.True(dict.Add(new moddatadictionary { dataTypeNo = type, dataValue = type + "001", dataName = "one" }));
            DataTable dt = dict.GetDataTable(type, "dataName='one'");
            Assert.Equal(1, dt.Rows.Count);
            // dataID is assigned by the database, so it is read back from the row before Exists
            // and Update can use it.
            int id = Convert.ToInt32(dt.Rows[0]["dataID"]);
            Assert.True(dict.Exists(id));
            Assert.True(dict.Update(new moddatadictionary { dataID = id, dataName = "first" }));
            // GetModel by type returns the entry renamed above, the only one added under this
            // fresh type.
            Assert.Equal("first", dict.GetModel(type).dataName);
            // The overload with one argument takes only a where clause and must find exactly one
            // existing row with that value.
            Assert.Single(dict.GetDataTable("dataValue='042001'").Rows);

            blldatafunctionstatus status = new blldatafunctionstatus();
            Assert.True(status.Exists(1));
            Assert.Equal("New", status.GetModel(1, "en").dataName);
            // The remark is set to the dictionary id only as a value unique to this run. The next
            // line reads it back through the dataValue '1' filter, which must land on the dataNo 2
            // row.
            Assert.True(status.Update(new moddatafunctionstatus { dataNo = 2, dataLanguage = "en", dataRemark = id.ToString() }));
            Assert.Equal(id.ToString(), status.GetModelByWhere("dataValue='1'", "en").dataRemark);
            // The overload with three arguments also takes a table name. The same dataNo 2 row is
            // expected to read "Audited" in English.
            Assert.Equal("Audited", status.GetModelByWhere("tbl_datafunctionstatus", "dataNo=2", "en").dataName);
            // Exactly three status rows in English are expected for the in/out inventory table.
            Assert.Equal(3, status.GetDataSet("dataTableName='tbl_InOutInventory'", "en").Tables[0].Rows.Count);
            Assert.Single(status.GetDataTable("dataNo=1").Rows);
            Assert.Single(status.GetDataTable("tbl_datafunctionstatus", "dataNo=2").Rows);
        }

        [Fact]
        public void In_out_types_are_kept_and_a_taken_code_gives_minus_one()
        {
            bllInOutInventoryType bll = new bllInOutInventoryType();
            string code = Code();
            var type = new modInOutInventoryType { InventoryTag = "in", InventoryTypeCode = code, InventoryTypeName = "Gift in", Inputer = "admin" };
            Assert.Equal(1, bll.Add(type));
            // Adding the same code a second time is refused with -1 instead of a row count.
            Assert.Equal(-1, bll.Add(type));
            // GetModelList takes a raw where clause, and Single fails if the code matched no row
            // or more than one. The id is nullable, hence .Value.
            var saved = bll.GetModelList("InventoryTypeCode='" + code + "'").Single();
            int id = saved.InventoryType_id.Value;
            Assert.True(bll.Update(new modInOutInventoryType { InventoryType_id = id, InventoryTypeName = "Gift" }));
            Assert.Equal("Gift", bll.GetModel(id).InventoryTypeName);
            Assert.Equal(1, bll.GetRecordCount("InventoryTypeCode='" + code + "'"));
            // The first argument limits the result to one row.
            Assert.Single(bll.GetList(1, "", "InventoryType_id").Tables[0].Rows);
            // Ordered by id descending, the newest row comes first, so page 1 of 5 starts with
            // this run's code.
            Assert.Equal(code, bll.GetListByPage("", "InventoryType_id desc", 1, 5).Tables[0].Rows[0]["InventoryTypeCode"]);
            Assert.Single(bll.GetDataList(new modInOutInventoryType { InventoryTypeCode = code }).Rows);
            // The id list is comma-separated, and the extra 0 matches no row. Afterwards the code
            // no longer counts, yet the Delete below still reports 1 for the same id.
            Assert.True(bll.DeleteList(id + ",0"));
            Assert.Equal(0, bll.GetRecordCount("InventoryTypeCode='" + code + "'"));
            Assert.Equal(1, bll.Delete(new modInOutInventoryType { InventoryType_id = id }));
        }

        [Fact]
        public void A_category_in_use_is_not_deleted()
        {
            bllcargoclass bll = new bllcargoclass();
            // The category code is "9" plus six hex digits, giving 7 characters. A sub-category
            // adds two digits to its parent's code, as with cat + "01".
            string id = Code(), cat = "9" + id.Substring(1, 6);
            Assert.Equal("1", bll.AddCargoclass(new modcargoclass { cargoclass_id = id, CategoriesID = cat, cargoclass_name = "Top", cargoclass_parentid = "0" }));
            Assert.Equal("1", bll.AddCargoclass(new modcargoclass { cargoclass_id = id + "a", CategoriesID = cat + "01", cargoclass_name = "Sub", cargoclass_parentid = id }));
            Assert.Equal("1", bll.IsExistsCategoriesID(cat, ""));
            // Passing the row's own id leaves that row out of the check, so its own code is not
            // reported as taken.
            Assert.Equal("0", bll.IsExistsCategoriesID(cat, id));
            // ModifyCargoclass returns "1" even though the new code "x" is ignored. The next line
            // shows the code unchanged, because only ModifyCargoclassAndCategoriesID rewrites
            // codes.
            Assert.Equal("1", bll.ModifyCargoclass(new modcargoclass { cargoclass_id = id, CategoriesID = "x", cargoclass_name = "Top 2" }));
            Assert.Equal(cat, bll.GetTableAll("cargoclass_id='" + id + "'").Rows[0]["CategoriesID"]);
            Assert.Equal("1", bll.ModifyCargoclassAndCategoriesID(new modcargoclass { cargoclass_id = id + "a", CategoriesID = cat + "02" }));
            // The prefix match on cat counts the parent and the renumbered child, giving 2 rows.
            Assert.Equal(2, bll.GetAllCargoclassProductsDataList().Select("CategoriesID like '" + cat + "%'").Length);

            string p = NewProduct();
            // Only the product's category is changed. The "0" flag and the null lists are passed
            // along with it.
            new bllproducts().Update(new modproducts { products_id = p, cargoclass_id = id + "a" }, "0", null, null, null, null);
            // A product in the sub-category is enough for the parent to report "1".
            Assert.Equal("1", bll.IsCargoclassExistsProducts(id, cat));
            // Deletion is refused with "0", and both categories remain, as the count of 2
            // confirms.
            Assert.Equal("0", bll.DeleteCargoclass(id, cat, "admin"));
            Assert.Equal(2, bll.GetTableAll("CategoriesID like '" + cat + "%'").Rows.Count);
            new bllproducts().Delete(new modproducts { products_id = p });
            Assert.Equal("0", bll.IsCargoclassExistsProducts(id, cat));
            // Once the product is gone, the same delete returns "1".
            Assert.Equal("1", bll.DeleteCargoclass(id, cat, "admin"));
        }

        [Fact]
        public void A_deleted_key_still_exists_so_it_is_not_added_again()
        {
            string id = Code();
            Bllnumunit unit = new Bllnumunit();
            unit.Add(new modnumunit { numunit_id = id });
            unit.Delete(new modnumunit { numunit_id = id });
            // The unit was deleted but is still reported as existing, so its key cannot be added
            // again.
            Assert.True(unit.Exists(id));

            bllmanufacturers sup = new bllmanufacturers("MYSQL");
            // The supplier id must be numeric for Exists(int). The range gives a 9- or 10-digit
            // value, unlikely to clash with existing ids.
            int sid = new Random().Next(100000000, int.MaxValue);
            sup.Add(new modmanufacturers { manufacturers_id = sid.ToString(), manufacturers_code = id });
            sup.Delete(new modmanufacturers { manufacturers_id = sid.ToString() });
            Assert.True(sup.Exists(sid));

            bllcargoclass cat = new bllcargoclass();
            cat.AddCargoclass(new modcargoclass { cargoclass_id = id, CategoriesID = id, cargoclass_parentid = "0" });
            cat.DeleteCargoclass(id, id, "admin");
            // After deletion the category code still counts as taken.
            Assert.Equal("1", cat.IsExistsCategoriesID(id, ""));
        }

        [Fact]
        public void A_recoded_category_takes_its_sub_categories_along()
        {
            bllcargoclass bll = new bllcargoclass();
            string id = Code(), cat = "9" + id.Substring(1, 6), cat2 = "8" + id.Substring(1, 6);
            bll.AddCargoclass(new modcargoclass { cargoclass_id = id, CategoriesID = cat, cargoclass_parentid = "0" });
            bll.AddCargoclass(new modcargoclass { cargoclass_id = id + "a", CategoriesID = cat + "01", cargoclass_parentid = id });
            string p = NewProduct();
            new bllproducts().Update(new modproducts { products_id = p, cargoclass_id = id + "a" }, "0", null, null, null, null);
            // Recoding the parent from cat to cat2 also rewrites the child's code prefix: cat +
            // "01" becomes cat2 + "01".
            Assert.Equal("1", bll.ModifyCargoclassAndCategoriesID(new modcargoclass { cargoclass_id = id, CategoriesID = cat2 }));
            Assert.Equal(cat2 + "01", bll.GetTableAll("cargoclass_id='" + id + "a'").Rows[0]["CategoriesID"]);
            // The product check under the new code still finds the product in the child, so the
            // delete below is refused.
            Assert.Equal("1", bll.IsCargoclassExistsProducts(id, cat2));
            Assert.Equal("0", bll.DeleteCargoclass(id, cat2, "admin"));
        }

        [Fact]
        public void Customers_are_saved_with_their_brand_discounts()
        {
            bllcustomers bll = new bllcustomers();
            // GetNumber is read before the add, and the customer is saved with that number.
            string number = bll.GetNumber(), id = Code();
            Assert.Equal(4, number.Length);
            var discounts = new List<modcustomersToProductBrandDisCount> { new() { ProductBrand_id = "B01", DisCount = 0.9m } };
            Assert.True(bll.Add(new modcustomers { customers_id = id, customers_code = number, customers_name = "Shop " + id, customersgroups_id = "1" }, discounts));
            Assert.True(bll.ExistCode(number, ""));
            // After the add, the next number is numerically larger, so the 4-character number is
            // compared as an int.
            Assert.True(int.Parse(bll.GetNumber()) > int.Parse(number));
            Assert.Equal(0.9m, bll.GetBrandList(id).Select("ProductBrand_id='B01'")[0]["DisCount"]);

            discounts = new List<modcustomersToProductBrandDisCount> { new() { ProductBrand_id = "B02", DisCount = 0.8m } };
            // After this update, B01 is still listed but with a discount of 1, and B02 is added at
            // 0.8. The lock reads "1" afterwards.
            Assert.True(bll.Update(new modcustomers { customers_id = id, customers_tel = "555" }, "1", "0", discounts));
            DataTable brands = bll.GetBrandList(id);
            Assert.Equal(1m, brands.Select("ProductBrand_id='B01'")[0]["DisCount"]);
            Assert.Equal(0.8m, brands.Select("ProductBrand_id='B02'")[0]["DisCount"]);
            modcustomers c = bll.GetModel(id);
            Assert.Equal("1", c.customers_lock);
            Assert.Equal("555", c.customers_tel);
            // Group "1" must join to the group named "Wholesale".
            Assert.Equal("Wholesale", bll.GetList(new modcustomers { customers_name = id }, Page()).Rows[0]["customers_groups_name"]);
            Assert.Equal(1, bll.Delete(new modcustomers { customers_id = id }));
        }

        [Fact]
        public void A_child_region_code_follows_its_parent()
        {
            bllcustomersarea bll = new bllcustomersarea();
            // GetCode("0") gives the next free top-level region code.
            string top = bll.GetCode("0");
            Assert.True(bll.Add(new modcustomersarea { custareaID = top, custareaName = "R" + top, custareaParentID = "0" }));
            string child = bll.GetCode(top);
            // A child's code is its parent's code plus a two-digit sequence: the first child is
            // top + "01", and once it is saved the next is top + "02".
            Assert.Equal(top + "01", child);
            Assert.True(bll.Add(new modcustomersarea { custareaID = child, custareaName = "C" + child, custareaParentID = top }));
            Assert.Equal(top + "02", bll.GetCode(top));
            Assert.True(bll.Update(new modcustomersarea { custareaID = child, custareaRemark = "r" }));
            Assert.Equal("r", bll.GetModel(child).custareaRemark);
            // The last top-level region listed is the new one, so the list is expected in
            // ascending code order.
            Assert.Equal(top, bll.GetModelList("custareaParentID='0'").Last().custareaID);
            Assert.Single(bll.GetDataTable("custareaParentID='" + top + "'").Rows);
            Assert.True(bll.GetAllList().Tables[0].Rows.Count >= 4);
            // GetNumber for the parent must be at least the child code just saved, compared
            // ordinal.
            Assert.True(string.CompareOrdinal(bll.GetNumber(top), child) >= 0);

            // Renames the child's code from top + "01" to top + "09" under the same parent.
            Assert.Equal(1, bll.UpdateCode(child, top + "09", top));
            Assert.NotNull(bll.GetModel(top + "09"));
            // The second argument is the new parent code, and the next line checks it.
            Assert.Equal(1, bll.UpdateList(new modcustomersarea { custareaID = top + "09", custareaName = "moved" }, "01"));
            Assert.Equal("01", bll.GetModel(top + "09").custareaParentID);
            // The child is deleted before the parent, each returning 1.
            Assert.Equal(1, bll.Delete(top + "09"));
            Assert.Equal(1, bll.Delete(top));
        }

        [Fact]
        public void Customer_groups_are_kept()
        {
            bllcustomersgroups bll = new bllcustomersgroups();
            string name = Code();
            // Add returns the new id, which the later calls use as the key.
            int id = bll.Add(new modcustomersgroups { customers_groups_name = name });
            Assert.True(bll.Exists(id));
            Assert.Equal(1, bll.Update(new modcustomersgroups { customers_groups_id = id, customers_groups_remark = "r" }));
            Assert.Equal("r", bll.GetModel(id).customers_groups_remark);
            Assert.Single(bll.GetList("customers_groups_name='" + name + "'").Rows);
            Assert.Single(bll.GetDataTable(new modcustomersgroups { customers_groups_name = name }, Page()).Rows);
            Assert.Equal(1, bll.Delete(id));
            // Unlike units and suppliers, a deleted group is no longer reported as existing.
            Assert.False(bll.Exists(id));
        }

        [Fact]
        public void Suppliers_are_kept_with_their_codes()
        {
            bllmanufacturers bll = new bllmanufacturers("MySql");
            // The prefix is "X" plus four hex digits, so GetNumber starts at "0" with no code
            // under it.
            string id = Code(), prefix = "X" + id.Substring(1, 4);
            Assert.Equal("0", bll.GetNumber(prefix));
            Assert.Equal(1, bll.Add(new modmanufacturers { manufacturers_id = id, manufacturers_code = prefix + "0007", manufacturers_name = "Sup " + id }));
            // After prefix + "0007" is added, GetNumber returns the four-digit part "0007".
            Assert.Equal("0007", bll.GetNumber(prefix));
            // The code is taken when checked on behalf of another supplier (M01), but not against
            // the supplier that owns it.
            Assert.True(bll.ExistsCode(prefix + "0007", "M01"));
            Assert.False(bll.ExistsCode(prefix + "0007", id));
            // After this update with the two "1" flags, manufacturers_stop reads "1".
            Assert.Equal(1, bll.Update(new modmanufacturers { manufacturers_id = id, manufacturers_tel = "1" }, "1", "1"));
            Assert.Equal("1", bll.GetModel(id).manufacturers_stop);
            Assert.Single(bll.GetList(new modmanufacturers { manufacturers_name = id }, Page()).Rows);
            Assert.Equal(1, bll.Delete(new modmanufacturers { manufacturers_id = id }));
        }

        [Fact]
        public void Products_are_saved_with_their_lists_and_a_taken_barcode_gives_minus_five()
        {
            bllproducts bll = new bllproducts();
            string id = NewProduct("S02");
            Assert.Equal(2, bll.GetProducts_Unit(id).Rows.Count);
            Assert.Equal(2, bll.GetProducts_Model(id).Rows.Count);
            // The first supplier row must be named "First supplier".
            Assert.Equal("First supplier", bll.Getproducts_suppliers(id).Rows[0]["manufacturers_name"]);
            Assert.Equal(5m, bll.Getstocksdetail(id).Rows[0]["stocksdetail_Number"]);
            // The test expects true for the product's own code checked with P001 as the second
            // argument.
            Assert.True(bll.Existsproducts_encode(id, "P001"));

            var units = new List<modproduct_Unit> { new() { products_Unit = "piece", products_UnitCount = 1 } };
            // This existing barcode is refused with -5, and nothing is written, as the price read
            // later shows.
            Assert.Equal(-5, bll.Update(new modproducts { products_id = id, products_encode = "6900000000011" }, "0", units, null, null, null));
            // With the "1" flag, this update writes the price, replaces the two units with one,
            // and leaves the product matching products_lock='1' below.
            Assert.Equal(1, bll.Update(new modproducts { products_id = id, products_encode = id, products_retailPrice = 10 }, "1", units, null, null, null));
            Assert.Equal(10m, bll.GetModel(id).products_retailPrice);
            Assert.Single(bll.GetProducts_Unit(id).Rows);
            // Brand B01 must be named "House brand".
            Assert.Equal("House brand", bll.GetList(new modProductskQuery { products_name = id }, Page()).Rows[0]["ProductBrand_name"]);
            Assert.Single(bll.GetDataSetList("products_lock='1' and products_id='" + id + "'").Rows);
            Assert.Equal(1, bll.Delete(new modproducts { products_id = id }));
        }

        [Fact]
        public void Product_views_list_specs_suppliers_and_packings()
        {
            bllproducts_model bll = new bllproducts_model();
            var q = new modProductskQuery { products_id = NewProduct() };
            Assert.Equal(2, bll.GetList(q, Page()).Rows.Count);
            // The count comes back as a long, hence 2L; Assert.Equal would fail against an int 2.
            Assert.Equal(2L, bll.GetOneToManyList(q, Page()).Rows[0]["ModelCount"]);
            Assert.Equal(2, bll.GetOneproduct_multiprovider(q, Page()).Rows.Count);
            modDataByPage page = new modDataByPage { PageIndex = 2, PageSize = 1 };
            // On page 2 with a page size of 1, the second packaging row is the box of 6.
            Assert.Equal(6m, bll.Getmulti_productpackaging(q, page).Rows[0]["products_UnitCount"]);
            // The call writes the total row count into the page object it was given.
            Assert.Equal(2, page.RecordCount);
        }

        [Fact]
        public void Warehouses_and_their_spaces_are_kept()
        {
            bllstorage st = new bllstorage();
            string id = Code();
            Assert.Equal(1, st.Add(new modstorage { storage_id = id, storage_code = id, storage_name = "W " + id, TissueID = "0101" }));
            Assert.True(st.Exists(id));
            Assert.Equal(1, st.Update(new modstorage { storage_id = id, storage_man = "cashier" }));
            Assert.Equal("cashier", st.GetModel(id).storage_man);
            Assert.Single(st.GetList(new modstorage { storage_name = id }, Page()).Rows);
            // With an empty id and organisation "0101", the list must hold at least the new
            // warehouse and one existing one.
            Assert.True(st.GetDataList("", "0101").Rows.Count >= 2);
            // With an id and no organisation, only that warehouse is returned.
            Assert.Single(st.GetDataList(id, null).Rows);

            bllstorage_Spaces sp = new bllstorage_Spaces();
            Assert.Equal(1, sp.Add(new modstorage_Spaces { storageSpaces_ID = id, storageSpacesCode = id, storageSpacesName = "Shelf", storage_id = id }));
            // The empty second argument excludes no record from the code check.
            Assert.True(sp.ExistCode(id, ""));
            Assert.Equal(1, sp.Update(new modstorage_Spaces { storageSpaces_ID = id, storageSpacesName = "Shelf B" }));
            Assert.Equal("Shelf B", sp.GetModel(id).storageSpacesName);
            // The space list is joined with its warehouse to show the warehouse name.
            Assert.Equal("W " + id, sp.GetList(new modstorage_Spaces { storage_id = id }, Page()).Rows[0]["storage_name"]);
            // The space is deleted before its warehouse.
            Assert.Equal(1, sp.Delete(new modstorage_Spaces { storageSpaces_ID = id }));
            Assert.Equal(1, st.Delete(new modstorage { storage_id = id }));
        }

        [Fact]
        public void Products_are_placed_in_storage_spaces()
        {
            bllStorageSpacesProduct bll = new bllStorageSpacesProduct();
            var q = new modProductskQuery { products_id = NewProduct("S01"), storage_id = "S01" };
            // The add list shows the new product's stock in S01 that has no space yet.
            Assert.Single(bll.GetAddList(q, Page()).Rows);
            var list = new List<modstocksdetail> { new() { storage_id = "S01", products_id = q.products_id, storageSpaces_ID = "SP01" } };
            Assert.Equal(1, bll.AddList(list, "admin"));
            // Once placed, the product disappears from the add list.
            Assert.Empty(bll.GetAddList(q, Page()).Rows);
            list[0].storageSpaces_ID = "SP02";
            // SaveList moves the same placement to SP02, whose name must be "Shelf A2".
            Assert.Equal(1, bll.SaveList(list, "admin"));
            DataRow row = bll.GetList(q, Page()).Rows[0];
            Assert.Equal("Shelf A2", row["storageSpacesName"]);
            // DeleteList takes a comma-separated id list, and the trailing 0 matches no row.
            Assert.Equal(1, bll.DeleteList(row["StorageSpacesProduct_id"] + ",0", "admin"));
            Assert.Empty(bll.GetList(q, Page()).Rows);
        }

        [Fact]
        public void Store_retail_price_orders_are_saved_audited_and_deleted()
        {
            bllProductRetailStores bll = new bllProductRetailStores();
            var q = new modProductskQuery { products_id = NewProduct("S02"), TissueID = "0101" };
            // The query for organisation "0101" must show the product's retail price of 9 and the
            // stock of 5 that NewProduct put in S02.
            Assert.Equal(9m, bll.GetProducts_List(q).Rows[0]["products_retailPrice"]);
            Assert.Equal(5m, bll.GetQueryProductList(q).Rows[0]["stocksdetail_Number"]);
            // With no organisation, P001 must be listed at least twice.
            Assert.True(bll.GetQueryProductList(new modProductskQuery { products_id = "P001" }).Rows.Count >= 2);
            var lines = new List<modProductRetailStoresAadjust_Product> { new() { products_id = q.products_id, products_OldPrice = 9, products_NewPrice = 8 } };
            var order = new modProductRetailStoresAadjust { TissueID = "0101", Inputer = "admin" };
            int id = bll.Add(order, lines);
            var key = new modProductRetailStoresAadjust { ProductRetailStoresAadjust_id = id };
            lines[0].products_NewPrice = 7;
            // The update carries the line list with the new price 7, and GetBatchInfoList then
            // reads 7.
            Assert.Equal(1, bll.Update(new modProductRetailStoresAadjust { ProductRetailStoresAadjust_id = id, AadjustRemark = "r" }, lines));
            Assert.Equal(7m, bll.GetBatchInfoList(key).Rows[0]["products_NewPrice"]);
            // Auditing with status "1" stores the auditor. The history price query then reports
            // the audited new price of 7.
            Assert.Equal(1, bll.Audit(new modProductRetailStoresAadjust { ProductRetailStoresAadjust_id = id, AadjustStatus = "1", Auditor = "admin" }));
            Assert.Equal("admin", bll.GetList(key).Rows[0]["Auditor"]);
            Assert.Equal(7m, bll.GetStoresAadjust_ProductHistoryPriceQuery(new modProductRetailStoresAadjust { TissueID = "0101" }, q).Rows[0]["products_NewPrice"]);
            // The same Audit call with status "0" also returns 1, and the delete afterwards
            // removes the order.
            Assert.Equal(1, bll.Audit(new modProductRetailStoresAadjust { ProductRetailStoresAadjust_id = id, AadjustStatus = "0", Auditor = "admin" }));
            Assert.True(bll.Delete(key) > 0);
            Assert.Empty(bll.GetList(key).Rows);
        }

        [Fact]
        public void Store_retail_price_order_update_without_its_header_writes_nothing()
        {
            bllProductRetailStores bll = new bllProductRetailStores();
            // The order is added with no lines, and its returned id is used below.
            int id = bll.Add(new modProductRetailStoresAadjust { TissueID = "0101" }, null);
            var key = new modProductRetailStoresAadjust { ProductRetailStoresAadjust_id = id };
            Assert.True(bll.Delete(key) > 0);
            // After the header is deleted, Update returns 0 and the line query below finds no
            // rows.
            Assert.Equal(0, bll.Update(new modProductRetailStoresAadjust { ProductRetailStoresAadjust_id = id, AadjustRemark = "r" }, new List<modProductRetailStoresAadjust_Product> { new() { products_id = "P001", products_NewPrice = 7 } }));
            Assert.Empty(bll.GetBatchInfoList(key).Rows);
        }

        [Fact]
        public void Settings_dictionary_keeps_types_and_entries()
        {
            SYS.Bll.setting.blldatadictionary bll = new SYS.Bll.setting.blldatadictionary();
            // A type number of "9" plus six hex digits, so this run's type does not match an
            // existing one.
            string type = "9" + Code().Substring(1, 6);
            Assert.Equal(1, bll.Add_datatype(new DType { dataTypeNo = type, dataTypeName = "Test type" }, "admin"));
            // GetMaxId with no type must be at least this type number, compared ordinal.
            Assert.True(string.CompareOrdinal(bll.GetMaxId(), type) >= 0);
            // With a type, GetMaxId returns the three-digit suffix of its highest entry, "000"
            // when there are none. After the two entries below it returns "002".
            Assert.Equal("000", bll.GetMaxId(type));
            Assert.Equal(1, bll.Add(new Dict { dataTypeNo = type, dataValue = type + "001", dataName = "a" }, "admin"));
            Assert.Equal(1, bll.Add(new Dict { dataTypeNo = type, dataValue = type + "002", dataName = "b" }, "admin"));
            Assert.Equal("002", bll.GetMaxId(type));
            Assert.Equal(type + "002", bll.GetMaxDataValue(type));
            Assert.True(bll.Exists(type + "001"));
            // ModifyDataName takes the type, the full value, the new name and the user, and it
            // returns "1" as a string.
            Assert.Equal("1", bll.ModifyDataName(type, type + "001", "A", "admin"));
            DataTable list = bll.GetList("dataTypeNo='" + type + "'");
            Assert.Equal("A", list.Rows[0]["dataName"]);
            // Rows[1] is taken to be the "002" entry, so the test relies on the list order
            // matching the order of insertion.
            int id = Convert.ToInt32(list.Rows[1]["dataID"]);
            Assert.Equal(1, bll.Update(new Dict { dataID = id, dataName = "B" }, "admin"));
            Assert.Equal("B", bll.GetModel(id).dataName);
            Assert.Equal(1, bll.Delete(new Dict { dataID = id }, "admin"));
            Assert.Equal(1, bll.Update_List(new DType { dataTypeNo = type, dataTypeName = "Renamed" }, "admin"));
            Assert.Equal("Renamed", bll.GetTList("dataTypeNo='" + type + "'").Rows[0]["dataTypeName"]);
            // Deleting the type removes it and its remaining entries, so the count is at least 2
            // and the "001" entry no longer exists.
            Assert.True(bll.Delete_List(type, "admin") >= 2);
            Assert.False(bll.Exists(type + "001"));
        }

        [Fact]
        public void Every_master_data_layout_has_its_columns()
        {
            string[] layouts = {
                new Bllnumunit().GetnumunitField("admin"), new bllInOutInventoryType().GetInOutInventoryTypeShowField(""),
                new bllProductBrand().GetFiled("admin"), new bllProductProperties().GetpropertiesField("admin"),
                new bllcargoclass().GetCargoclass_Field("admin"), new bllcustomers().GetField("admin"), new bllcustomersarea().GetField("admin"),
                new bllcustomersgroups().GetField("admin"), new bllmanufacturers("mysql").GetField("admin"),
                new bllproducts().GetProductsField("admin"), new bllproducts().GetShowQueryField("admin"),
                new bllproducts_model().GetMultiproduct_oneyardsShowField("admin"), new bllproducts_model().GetProducts_ModelShowField("admin"),
                new bllproducts_model().GetOneproductShowField("admin"), new bllproducts_model().Getmulti_productpackagingShowField("admin"),
                new bllstorage().GetField("admin"), new bllstorage_Spaces().GetStorageSpacesQueryField("admin"),
                new bllStorageSpacesProduct().GetShowField("admin"), new bllStorageSpacesProduct().GetAddListShowField("admin") };
            // Each layout is taken as text and must contain "FieldName". Its structure is not
            // checked.
            Assert.All(layouts, json => Assert.Contains("FieldName", json));
        }
    }
}
