-- System administration: organisations, departments, roles, users, menus and rights, field layouts.
DROP TABLE IF EXISTS tbl_TissueAgency, tbl_department, tbl_RulePost, tbl_sysuser, tab_FuntionMenu,
  tbl_RuleFunction, tbl_SysUserFunction, tbl_PageFunLimits, tbl_FiledConfig, tbl_SysuserFiledLimits, tbl_tsysconfig,
  tbl_OnlineUser, tbl_EmployeesUser, tbl_FieldProcConfig, tbl_PdaUserFunction, tbl_ShortcutMenu;

CREATE TABLE tbl_TissueAgency (
  TissueID varchar(50) PRIMARY KEY, TissueName varchar(100), TissueParentID varchar(50), TissueType varchar(20),
  TissueAddress varchar(200), TissueTel varchar(50), TissueRemark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_department (
  DepartmentID varchar(50) PRIMARY KEY, DepartmentName varchar(100), TissueID varchar(50), DepartmentRemark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_RulePost (
  RuleID varchar(50) PRIMARY KEY, RuleName varchar(100), RuleType varchar(20) DEFAULT '0', RuleRemark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_sysuser (
  UserID varchar(50) PRIMARY KEY, UserName varchar(100), UserPwd varchar(100), UserJobNum varchar(50),
  TissueID varchar(50), DepartmentID varchar(50), RuleID varchar(50), UserState varchar(1) DEFAULT '1',
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tab_FuntionMenu (
  MenuID varchar(50) PRIMARY KEY, MenuName varchar(100), menuparentid varchar(50), MenuUrl varchar(200),
  MenuOrder int DEFAULT 0, IsPda varchar(1) DEFAULT '0');
CREATE TABLE tbl_RuleFunction (RuleID varchar(50), MenuID varchar(50), PRIMARY KEY (RuleID, MenuID));
CREATE TABLE tbl_SysUserFunction (UserID varchar(50), MenuID varchar(50), PRIMARY KEY (UserID, MenuID));
CREATE TABLE tbl_PageFunLimits (
  UserID varchar(50), PageName varchar(100), FunName varchar(100), FunCaption varchar(100),
  PRIMARY KEY (UserID, PageName, FunName));
CREATE TABLE tbl_FiledConfig (
  FunFieldName varchar(100), FieldName varchar(100), FieldCaption varchar(100), FieldWidth int DEFAULT 100,
  FieldOrder int DEFAULT 0, PRIMARY KEY (FunFieldName, FieldName));
CREATE TABLE tbl_SysuserFiledLimits (
  UserID varchar(50), FunFieldName varchar(100), ShowFieldList varchar(2000),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, PRIMARY KEY (UserID, FunFieldName));
-- System parameters: one row a parameter, found by SconId or by its number sconNO.
CREATE TABLE tbl_tsysconfig (
  SconId int AUTO_INCREMENT PRIMARY KEY, sconNO int, sconName varchar(100), sconValue varchar(200),
  dataTypeNo varchar(20), sconRemark varchar(200), Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP);

-- Online sessions: IsDeleted '1' marks a live row, OnlineStatus '1' online, LastTime the last heartbeat.
CREATE TABLE tbl_OnlineUser (
  OnlineId int AUTO_INCREMENT PRIMARY KEY, UserId varchar(50), SessionId varchar(100), IpAddress varchar(50),
  PcName varchar(100), OnlineStatus varchar(1) DEFAULT '1', LoginTime datetime DEFAULT CURRENT_TIMESTAMP,
  LastTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '1');
CREATE TABLE tbl_EmployeesUser (
  EmployeeID varchar(50) PRIMARY KEY, EmployeeName varchar(100), EmployeeJobNum varchar(50), TissueID varchar(50),
  DepartmentID varchar(50), EmployeeTel varchar(50), EmployeeRemark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
-- Stored field configurations (JSON) by key, menu and language.
CREATE TABLE tbl_FieldProcConfig (
  FunFieldName varchar(100), FunMenuID varchar(50), FieldValueJson text, LanguageTag varchar(20), FieldRemark varchar(200),
  InputTime datetime DEFAULT CURRENT_TIMESTAMP, PRIMARY KEY (FunFieldName, LanguageTag));
-- Handheld (PDA) menu rights of a user, separate from its web rights.
CREATE TABLE tbl_PdaUserFunction (UserID varchar(50), MenuID varchar(50), PRIMARY KEY (UserID, MenuID));
CREATE TABLE tbl_ShortcutMenu (
  UserID varchar(50), MenuID varchar(50), ShortcutOrder int DEFAULT 0, Inputer varchar(50),
  InputTime datetime DEFAULT CURRENT_TIMESTAMP, PRIMARY KEY (UserID, MenuID));

INSERT INTO tbl_tsysconfig (sconNO, sconName, sconValue, dataTypeNo, Inputer) VALUES
  (1001, 'AllowMaxOrderDisCount', '0.8', '', 'admin'), (1002, 'IsMaLingValueToMax', '1', '', 'admin'),
  (1003, 'NowIsAllowEditProductPrice', '0', '', 'admin'), (1004, 'CompanyName', 'Retail back office', '', 'admin');
INSERT INTO tbl_TissueAgency (TissueID, TissueName, TissueParentID, TissueType, Inputer) VALUES
  ('01', 'Head office', '', '0', 'admin'), ('0101', 'City store', '01', '1', 'admin');
INSERT INTO tbl_EmployeesUser (EmployeeID, EmployeeName, EmployeeJobNum, TissueID, DepartmentID, Inputer) VALUES
  ('E0001', 'Warehouse keeper', '1001', '01', 'D01', 'admin');
INSERT INTO tbl_PdaUserFunction (UserID, MenuID) VALUES ('admin', '0201');
INSERT INTO tbl_ShortcutMenu (UserID, MenuID, ShortcutOrder, Inputer) VALUES ('admin', '0101', 1, 'admin');
INSERT INTO tbl_department (DepartmentID, DepartmentName, TissueID, Inputer) VALUES ('D01', 'Management', '01', 'admin');
INSERT INTO tbl_RulePost (RuleID, RuleName, Inputer) VALUES ('R01', 'Administrator', 'admin'), ('R02', 'Cashier', 'admin');
INSERT INTO tbl_sysuser (UserID, UserName, UserPwd, UserJobNum, TissueID, DepartmentID, RuleID, Inputer) VALUES
  ('admin', 'Administrator', 'admin', '0001', '01', 'D01', 'R01', 'admin'),
  ('cashier', 'Store cashier', 'cashier', '0002', '0101', 'D01', 'R02', 'admin');
INSERT INTO tab_FuntionMenu (MenuID, MenuName, menuparentid, MenuUrl, MenuOrder, IsPda) VALUES
  ('01', 'System', '0', '', 1, '0'), ('0101', 'Users', '01', 'SysBase/sysuser.aspx', 1, '0'),
  ('0102', 'Departments', '01', 'SysBase/department.aspx', 2, '0'),
  ('02', 'Warehouse', '0', '', 2, '0'), ('0201', 'Stock in and out', '02', 'GoodsWarehouse/InOutInventory.aspx', 1, '1'),
  ('03', 'Retail', '0', '', 3, '0'), ('0301', 'Cashier', '03', 'StoreRetailManagement/Cashier.aspx', 1, '0');
INSERT INTO tbl_RuleFunction (RuleID, MenuID) VALUES
  ('R01', '01'), ('R01', '0101'), ('R01', '0102'), ('R01', '02'), ('R01', '0201'), ('R02', '03'), ('R02', '0301');
INSERT INTO tbl_SysUserFunction (UserID, MenuID) SELECT 'admin', MenuID FROM tbl_RuleFunction WHERE RuleID = 'R01';
INSERT INTO tbl_SysUserFunction (UserID, MenuID) SELECT 'cashier', MenuID FROM tbl_RuleFunction WHERE RuleID = 'R02';
INSERT INTO tbl_PageFunLimits (UserID, PageName, FunName, FunCaption) VALUES
  ('admin', 'sysuser.aspx', 'Add', 'Add'), ('admin', 'sysuser.aspx', 'Modify', 'Modify'),
  ('admin', 'sysuser.aspx', 'Delete', 'Delete'), ('cashier', 'Cashier.aspx', 'Sale', 'Sale');

-- A layout for every key that src/ passes to GetSysUserFiledListJson: code, name, who and when.
CREATE TEMPORARY TABLE tmp_FieldKey (FunFieldName varchar(100), Entity varchar(100));
INSERT INTO tmp_FieldKey VALUES
('sp_EmployeesUserShowField','EmployeesUser'),
('sp_GoldproductionShowField','Goldproduction'),
('sp_InOutInventoryShowField','InOutInventory'),
('sp_InOutInventoryTypeShowField','InOutInventoryType'),
('sp_InOutInventory_ProductEditShowField','InOutInventory_ProductEdit'),
('sp_InOutInventory_ProductPrintShowField','InOutInventory_ProductPrint'),
('sp_MemberIntegralExchangeCouponShowField','MemberIntegralExchangeCoupon'),
('sp_MemberIntegralToMoneyRuleShowField','MemberIntegralToMoneyRule'),
('sp_MemberPointsOffsetAgainstShowField','MemberPointsOffsetAgainst'),
('sp_MemberProfileQueryShowField','MemberProfileQuery'),
('sp_MemberProfileShowField','MemberProfile'),
('sp_MembershipInfoIntegralShowField','MembershipInfoIntegral'),
('sp_MembershipInfoQueryShowField','MembershipInfoQuery'),
('sp_MembershipInfoShowField','MembershipInfo'),
('sp_Membership_CategoriesShowField','Membership_Categories'),
('sp_MerchandiseInventoryQueryShow_field','MerchandiseInventoryQueryShow_field'),
('sp_Multiproduct_oneyardsShow_field','Multiproduct_oneyardsShow_field'),
('sp_Oneproduct_field','Oneproduct_field'),
('sp_PayMent_field','PayMent_field'),
('sp_PermissionsUserShowField','PermissionsUser'),
('sp_ProductProperties_field','ProductProperties_field'),
('sp_ProductsPriceSelectField','ProductsPriceSelect'),
('sp_ProductsQueryField','ProductsQuery'),
('sp_RecordShow_field','RecordShow_field'),
('sp_ReturnsSelectOldWholesaleSalesConfirmOrderField','ReturnsSelectOldWholesaleSalesConfirmOrder'),
('sp_ReturnsSelectOldWholesaleSalesConfirmOrder_ProductField','ReturnsSelectOldWholesaleSalesConfirmOrder_Product'),
('sp_RulePostShowField','RulePost'),
('sp_SelectOldWholesaleSalesOrderField','SelectOldWholesaleSalesOrder'),
('sp_Selproducts_field','Selproducts_field'),
('sp_ShoppingIntegratedCodeQueryShowField','ShoppingIntegratedCodeQuery'),
('sp_ShoppingIntegratedQueryShowField','ShoppingIntegratedQuery'),
('sp_ShoppingIssuingCreateField','ShoppingIssuingCreate'),
('sp_ShoppingIssuingShowField','ShoppingIssuing'),
('sp_StorageCheckAuditBatchShowFiled','StorageCheckAuditBatchShowFiled'),
('sp_StorageCheckBatchAuditLookShowField','StorageCheckBatchAuditLook'),
('sp_StorageCheckBatchAuditProShowFiled','StorageCheckBatchAuditProShowFiled'),
('sp_StorageCheckBatchAuditShowFiled','StorageCheckBatchAuditShowFiled'),
('sp_StorageCheckBatchEnterProShowField','StorageCheckBatchEnterPro'),
('sp_StorageCheckBatchEnterShowFiled','StorageCheckBatchEnterShowFiled'),
('sp_StorageCheckBatchProductShowField','StorageCheckBatchProduct'),
('sp_StorageCheckBatchQueryLookShowField','StorageCheckBatchQueryLook'),
('sp_StorageCheckBatchQueryShowFiled','StorageCheckBatchQueryShowFiled'),
('sp_StorageCheckBatchRegisterLookShowField','StorageCheckBatchRegisterLook'),
('sp_StorageCheckBatchRegisterProListShowField','StorageCheckBatchRegisterProList'),
('sp_StorageCheckBatchRegister_field','StorageCheckBatchRegister_field'),
('sp_StorageRecordQueryShow_field','StorageRecordQueryShow_field'),
('sp_StorageRecordShow_field','StorageRecordShow_field'),
('sp_StorageSpacesField','StorageSpaces'),
('sp_StorageSpacesProductAdd_field','StorageSpacesProductAdd_field'),
('sp_StorageSpacesProduct_field','StorageSpacesProduct_field'),
('sp_StoreCouponField','StoreCoupon'),
('sp_StoreRetailPosOperOnDutyQueryField','StoreRetailPosOperOnDutyQuery'),
('sp_StoreRetailPosOperOnDutyShowField','StoreRetailPosOperOnDuty'),
('sp_StoreRetailProductList_OnDutyProductField','StoreRetailProductList_OnDutyProduct'),
('sp_StoreRetailSettingWebShowField','StoreRetailSettingWeb'),
('sp_StoresAadjustMembershipPricingShowField','StoresAadjustMembershipPricing'),
('sp_StoresAadjustMembershipPricing_ProductEditField','StoresAadjustMembershipPricing_Product'),
('sp_StoresAadjustMembershipPricing_ProductField','StoresAadjustMembershipPricing_Product'),
('sp_StoresAadjustRetailPricingShowField','StoresAadjustRetailPricing'),
('sp_StoresAadjustRetailPricing_ProductEditField','StoresAadjustRetailPricing_Product'),
('sp_StoresAadjustRetailPricing_ProductField','StoresAadjustRetailPricing_Product'),
('sp_StoresAadjustRetailPricing_QueryHistoryPriceField','StoresAadjustRetailPricing_QueryHistoryPrice'),
('sp_StoresActualRedemption_ProductEditField','StoresActualRedemption_Product'),
('sp_StoresActualRedemption_SaleOrderField','StoresActualRedemption_SaleOrder'),
('sp_StoresAllProductsDiscountShowField','StoresAllProductsDiscount'),
('sp_StoresCountShow_field','StoresCountShow_field'),
('sp_StoresCouponBathCreateQueryShowField','StoresCouponBathCreateQuery'),
('sp_StoresCouponBathCreateShowField','StoresCouponBathCreate'),
('sp_StoresProductChangePriceShowField','StoresProductChangePrice'),
('sp_StoresProductsBundlingShowField','StoresProductsBundling'),
('sp_StoresProductsBundling_EditProductField','StoresProductsBundling_EditProduct'),
('sp_StoresProductsBundling_ScreeningProductField','StoresProductsBundling_ScreeningProduct'),
('sp_StoresProductsOnSaleShowField','StoresProductsOnSale'),
('sp_StoresProductsOnSale_CategoriesEditField','StoresProductsOnSale_Categories'),
('sp_StoresProductsOnSale_CategoriesField','StoresProductsOnSale_Categories'),
('sp_StoresProductsOnSale_MainSuppliersEditField','StoresProductsOnSale_MainSuppliers'),
('sp_StoresProductsOnSale_ProductBrandEditField','StoresProductsOnSale_ProductBrand'),
('sp_StoresProductsOnSale_ProductEditField','StoresProductsOnSale_Product'),
('sp_StoresProductsOnSale_ProductField','StoresProductsOnSale_Product'),
('sp_StoresProductsPriceControl_ProductField','StoresProductsPriceControl_Product'),
('sp_StoresRedemptionProductQueryField','StoresRedemptionProductQuery'),
('sp_StoresRedemptionShowField','StoresRedemption'),
('sp_StoresRedemption_ProductEditField','StoresRedemption_Product'),
('sp_StoresRedemption_ProductField','StoresRedemption_Product'),
('sp_StoresRetailProductsCashier_ProductBundlingEditField','StoresRetailProductsCashier_ProductBundling'),
('sp_StoresRetailProductsCashier_ProductEditField','StoresRetailProductsCashier_Product'),
('sp_SystemSettingsShowField','SystemSettings'),
('sp_TissueAgencyShowField','TissueAgency'),
('sp_WholesaleSalesConfirmOrderShowField','WholesaleSalesConfirmOrder'),
('sp_WholesaleSalesConfirmOrder_productField','WholesaleSalesConfirmOrder_product'),
('sp_WholesaleSalesConfirm_ProductEditField','WholesaleSalesConfirm_Product'),
('sp_WholesaleSalesOrderShowField','WholesaleSalesOrder'),
('sp_WholesaleSalesOrder_productField','WholesaleSalesOrder_product'),
('sp_WholesaleSalesPricingShowField','WholesaleSalesPricing'),
('sp_WholesaleSalesPricing_ProductEditField','WholesaleSalesPricing_Product'),
('sp_WholesaleSalesPricing_ProductField','WholesaleSalesPricing_Product'),
('sp_WholesaleSalesPricing_QueryHistoryPriceField','WholesaleSalesPricing_QueryHistoryPrice'),
('sp_WholesaleSalesReturnsBatchShowField','WholesaleSalesReturnsBatch'),
('sp_WholesaleSalesReturns_ProductEditField','WholesaleSalesReturns_Product'),
('sp_WholesaleSalesReturns_ProductField','WholesaleSalesReturns_Product'),
('sp_WholesaleSales_ProductEditField','WholesaleSales_Product'),
('sp_cargoclass_Field','cargoclass'),
('sp_cmdProductsPriceListField','cmdProductsPriceList'),
('sp_customers_field','customers_field'),
('sp_customers_groups_field','customers_groups_field'),
('sp_customersarea_field','customersarea_field'),
('sp_departmentShowField','department'),
('sp_distributionUserCommonField','distributionUserCommon'),
('sp_libraryRecordQueryShow_field','libraryRecordQueryShow_field'),
('sp_libraryRecordShow_field','libraryRecordShow_field'),
('sp_libraryShow_field','libraryShow_field'),
('sp_manufacturers_field','manufacturers_field'),
('sp_multi_productpackaging_field','multi_productpackaging_field'),
('sp_numunitField','numunit'),
('sp_productbrand_field','productbrand_field'),
('sp_productsShow_Field','productsShow'),
('sp_products_field','products_field'),
('sp_products_model_field','products_model_field'),
('sp_storage_field','storage_field'),
('sp_sysuserShowField','sysuser');
INSERT INTO tbl_FiledConfig (FunFieldName, FieldName, FieldCaption, FieldWidth, FieldOrder)
  SELECT FunFieldName, CONCAT(Entity, '_id'), 'Code', 100, 1 FROM tmp_FieldKey
  UNION ALL SELECT FunFieldName, CONCAT(Entity, '_name'), 'Name', 160, 2 FROM tmp_FieldKey
  UNION ALL SELECT FunFieldName, 'Inputer', 'Entered by', 80, 3 FROM tmp_FieldKey
  UNION ALL SELECT FunFieldName, 'InputTime', 'Entered at', 120, 4 FROM tmp_FieldKey;
