-- Store management: price orders, promotions, bundles, exchanges, coupons and member points slips.
-- OrderStatus of every order: 0 new (may be modified and deleted), 1 audited, 2 stopped.
DROP TABLE IF EXISTS tbl_StoresProductPrice, tbl_StoresAadjustRetailPrice, tbl_StoresAadjustRetailPrice_Product,
  tbl_StoresAadjustMembershipPrice, tbl_StoresAadjustMembershipPrice_Product, tbl_StoresProductChangePrice,
  tbl_StoresAllProductsDiscount, tbl_StoresProductsOnSale, tbl_StoresProductsOnSale_Products,
  tbl_StoresProductsOnSale_Categories, tbl_StoresProductsOnSale_ProductBrand, tbl_StoresProductsOnSale_MainSuppliers,
  tbl_StoresProductBundling, tbl_StoresRedemption, tbl_StoresRedemption_Product, tbl_StoresActualRedemption_Product,
  tbl_StoresCouponBathCreate, tbl_StoresCouponCodeList, tbl_MemberIntegralExchangeCoupon, tbl_MemberIntegralAdjustment;

-- The price a store sells at; a missing row or column falls back to tbl_products.
CREATE TABLE tbl_StoresProductPrice (
  TissueID varchar(50), products_id varchar(50), retailPrice decimal(18,4), membersPrice decimal(18,4),
  PRIMARY KEY (TissueID, products_id));

CREATE TABLE tbl_StoresAadjustRetailPrice (
  AadjustRetailPrice_id varchar(50) PRIMARY KEY, TissueID varchar(50), OrderStatus varchar(1) DEFAULT '0',
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime);
CREATE TABLE tbl_StoresAadjustRetailPrice_Product (
  AadjustRetailPrice_Product_id int AUTO_INCREMENT PRIMARY KEY, AadjustRetailPrice_id varchar(50), TissueID varchar(50),
  products_id varchar(50), OldPrice decimal(18,4), NewPrice decimal(18,4));
CREATE TABLE tbl_StoresAadjustMembershipPrice (
  AadjustMembershipPrice_id varchar(50) PRIMARY KEY, TissueID varchar(50), OrderStatus varchar(1) DEFAULT '0',
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime);
CREATE TABLE tbl_StoresAadjustMembershipPrice_Product (
  AadjustMembershipPrice_Product_id int AUTO_INCREMENT PRIMARY KEY, AadjustMembershipPrice_id varchar(50), TissueID varchar(50),
  products_id varchar(50), OldPrice decimal(18,4), NewPrice decimal(18,4));

CREATE TABLE tbl_StoresProductChangePrice (
  StoresProductChangePrice_id varchar(50) PRIMARY KEY, TissueID varchar(50), products_id varchar(50), ChangePrice decimal(18,4),
  BeginDate date, EndDate date, OrderStatus varchar(1) DEFAULT '0', Inputer varchar(50),
  InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime, StopMan varchar(50), StopTime datetime);
CREATE TABLE tbl_StoresAllProductsDiscount (
  StoresAllProductsDiscount_id varchar(50) PRIMARY KEY, TissueID varchar(50), DisCount decimal(18,4),
  BeginDate date, EndDate date, OrderStatus varchar(1) DEFAULT '0', Inputer varchar(50),
  InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime, StopMan varchar(50), StopTime datetime);

CREATE TABLE tbl_StoresProductsOnSale (
  StoresProductsOnSale_id varchar(50) PRIMARY KEY, TissueID varchar(50), OnSaleActiveType varchar(20),
  BeginDate date, EndDate date, OrderStatus varchar(1) DEFAULT '0', Inputer varchar(50),
  InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime, StopMan varchar(50), StopTime datetime);
CREATE TABLE tbl_StoresProductsOnSale_Products (
  StoresProductsOnSale_Products_id int AUTO_INCREMENT PRIMARY KEY, StoresProductsOnSale_id varchar(50),
  products_id varchar(50), OnSalePrice decimal(18,4));
CREATE TABLE tbl_StoresProductsOnSale_Categories (
  StoresProductsOnSale_Categories_id int AUTO_INCREMENT PRIMARY KEY, StoresProductsOnSale_id varchar(50),
  cargoclass_id varchar(50), DisCount decimal(18,4));
CREATE TABLE tbl_StoresProductsOnSale_ProductBrand (
  StoresProductsOnSale_ProductBrand_id int AUTO_INCREMENT PRIMARY KEY, StoresProductsOnSale_id varchar(50),
  ProductBrand_id varchar(50), DisCount decimal(18,4));
CREATE TABLE tbl_StoresProductsOnSale_MainSuppliers (
  StoresProductsOnSale_MainSuppliers_id int AUTO_INCREMENT PRIMARY KEY, StoresProductsOnSale_id varchar(50),
  manufacturers_id varchar(50), DisCount decimal(18,4));

CREATE TABLE tbl_StoresProductBundling (
  StoresProductBundling_id int AUTO_INCREMENT PRIMARY KEY, BundlingCode varchar(50), BundlingName varchar(100),
  TissueID varchar(50), products_id varchar(50), products_Number decimal(18,4), BundlingPrice decimal(18,4),
  BeginDate date, EndDate date, OrderStatus varchar(1) DEFAULT '0', Inputer varchar(50),
  InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime, StopMan varchar(50), StopTime datetime);

CREATE TABLE tbl_StoresRedemption (
  StoresRedemption_id varchar(50) PRIMARY KEY, TissueID varchar(50), RedemptionName varchar(100), FullMoney decimal(18,2),
  BeginDate date, EndDate date, OrderStatus varchar(1) DEFAULT '0', Inputer varchar(50),
  InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime, StopMan varchar(50), StopTime datetime);
CREATE TABLE tbl_StoresRedemption_Product (
  StoresRedemption_Product_id int AUTO_INCREMENT PRIMARY KEY, StoresRedemption_id varchar(50), products_id varchar(50),
  RedemptionPrice decimal(18,4), RedemptionNumber decimal(18,4));
CREATE TABLE tbl_StoresActualRedemption_Product (
  StoresActualRedemption_Product_id int AUTO_INCREMENT PRIMARY KEY, PosRetailMainOrder_id varchar(50),
  StoresRedemption_id varchar(50), products_id varchar(50), products_Number decimal(18,4), products_Price decimal(18,4),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP);

CREATE TABLE tbl_StoresCouponBathCreate (
  StoresCouponBathCreate_id varchar(50) PRIMARY KEY, CouponName varchar(100), TissueID varchar(50),
  CouponMoney decimal(18,2), FullMoney decimal(18,2) DEFAULT 0, BeginDate date, EndDate date, OrderStatus varchar(1) DEFAULT '0',
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime);
-- IsUsed and UsedOrder_id are set by the retail counter when a sale uses the coupon.
CREATE TABLE tbl_StoresCouponCodeList (
  StoresCouponCodeList_id int AUTO_INCREMENT PRIMARY KEY, StoresCouponBathCreate_id varchar(50),
  CouponCode varchar(50) UNIQUE, Couponbarcode varchar(50), IsRelease varchar(1) DEFAULT '0', ReleaseOrder_id varchar(50),
  MembershipInfo_id varchar(50), ReleaseTime datetime, IsUsed varchar(1) DEFAULT '0', UsedOrder_id varchar(50), UsedTime datetime);
CREATE TABLE tbl_MemberIntegralExchangeCoupon (
  MemberIntegralExchangeCoupon_id int AUTO_INCREMENT PRIMARY KEY, MembershipInfo_id varchar(50), CouponCode varchar(50),
  ExchangeIntegral decimal(18,2), TissueID varchar(50), Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE tbl_MemberIntegralAdjustment (
  MemberIntegralAdjustment_id int AUTO_INCREMENT PRIMARY KEY, MembershipInfo_id varchar(50), AdjustIntegral decimal(18,2),
  AdjustReason varchar(200), TissueID varchar(50), Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP);

INSERT INTO tbl_StoresCouponBathCreate (StoresCouponBathCreate_id, CouponName, TissueID, CouponMoney, FullMoney, BeginDate, EndDate,
  OrderStatus, Inputer, Auditor, AuditTime) VALUES ('CB0001', 'Five off', '0101', 5, 5, '2020-01-01', '2099-12-31', '1', 'admin', 'admin', NOW());
INSERT INTO tbl_StoresCouponCodeList (StoresCouponBathCreate_id, CouponCode, Couponbarcode) VALUES
  ('CB0001', 'CP000001', '2900000000011'), ('CB0001', 'CP000002', '2900000000028');
