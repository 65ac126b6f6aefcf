-- Master data. The core tables below are read by every later module; keep their columns.
DROP TABLE IF EXISTS tbl_numunit, tbl_ProductBrand, tbl_cargoclass, tbl_manufacturers, tbl_customers, tbl_storage,
  tbl_products, tbl_product_Unit, tbl_datadictionary, tbl_datatype, tbl_datafunctionstatus, tbl_CheckDept,
  tbl_ProductProperties, tbl_InOutInventoryType, tbl_customersToProductBrandDisCount, tbl_customersarea,
  tbl_customersgroups, tbl_storage_Spaces, tbl_StorageSpacesProduct, tbl_products_suppliers, tbl_products_model,
  tbl_ProductRetailStoresAadjust, tbl_ProductRetailStoresAadjust_Product;

CREATE TABLE tbl_numunit (
  numunit_id varchar(50) PRIMARY KEY, numunit_name varchar(50), numunit_remark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_ProductBrand (
  ProductBrand_id varchar(50) PRIMARY KEY, ProductBrand_name varchar(100), ProductBrand_remark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_cargoclass (
  cargoclass_id varchar(50) PRIMARY KEY, CategoriesID varchar(50), cargoclass_name varchar(100),
  cargoclass_parentid varchar(50), cargoclass_remark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_manufacturers (
  manufacturers_id varchar(50) PRIMARY KEY, manufacturers_code varchar(50), manufacturers_name varchar(100),
  manufacturers_province varchar(50), manufacturers_city varchar(50), manufacturers_address varchar(200),
  manufacturers_tel varchar(50), manufacturers_lock varchar(1) DEFAULT '0', manufacturers_stop varchar(1) DEFAULT '0',
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_customers (
  customers_id varchar(50) PRIMARY KEY, customers_code varchar(50), customers_name varchar(100),
  customersgroups_id varchar(50), custareaID varchar(50), customers_province varchar(50), customers_city varchar(50),
  customers_address varchar(200), customers_tel varchar(50), customers_CreditMoney decimal(18,2) DEFAULT 0,
  customers_lock varchar(1) DEFAULT '0', customers_stop varchar(1) DEFAULT '0',
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_storage (
  storage_id varchar(50) PRIMARY KEY, storage_code varchar(50), storage_name varchar(100), TissueID varchar(50),
  storage_man varchar(50), storage_address varchar(200), storage_remark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_products (
  products_id varchar(50) PRIMARY KEY, products_encode varchar(50), products_name varchar(100),
  products_spec varchar(100), products_Unit varchar(50), ProductBrand_id varchar(50), cargoclass_id varchar(50),
  manufacturers_id varchar(50), products_stockPrice decimal(18,4) DEFAULT 0, products_wholesalePrice decimal(18,4) DEFAULT 0,
  products_membersPrice decimal(18,4) DEFAULT 0, products_retailPrice decimal(18,4) DEFAULT 0,
  products_remark varchar(200), products_lock varchar(1) DEFAULT '0', Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_product_Unit (
  product_Unit_id int AUTO_INCREMENT PRIMARY KEY, products_id varchar(50), products_Unit varchar(50),
  products_UnitCount decimal(18,4) DEFAULT 1);
-- Data dictionary: a type (dataTypeNo) and its codes (dataValue, dataName).
CREATE TABLE tbl_datadictionary (
  dataID int AUTO_INCREMENT PRIMARY KEY, dataTypeNo varchar(20), dataValue varchar(20), dataName varchar(100),
  dataRemark varchar(200), Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_datatype (
  dataTypeNo varchar(20) PRIMARY KEY, dataTypeName varchar(100), dataTypeRemark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
-- Function and status texts, one row a status number and language.
CREATE TABLE tbl_datafunctionstatus (
  dataNo int, dataLanguage varchar(10), dataTableName varchar(50), dataValue varchar(20), dataName varchar(100),
  dataRemark varchar(200), PRIMARY KEY (dataNo, dataLanguage));
CREATE TABLE tbl_CheckDept (
  CheckDept_id varchar(50) PRIMARY KEY, CheckDept_name varchar(100), TissueID varchar(50), CheckDept_remark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_ProductProperties (
  PropertiesID varchar(50) PRIMARY KEY, PropertiesName varchar(100), PropertiesRemark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
-- Stock in/out types: InventoryTag 'in' or 'out'.
CREATE TABLE tbl_InOutInventoryType (
  InventoryType_id int AUTO_INCREMENT PRIMARY KEY, InventoryTag varchar(10), InventoryTypeCode varchar(50),
  InventoryTypeName varchar(100), InventoryTypeRemark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_customersToProductBrandDisCount (
  customers_id varchar(50), ProductBrand_id varchar(50), DisCount decimal(18,4) DEFAULT 1,
  PRIMARY KEY (customers_id, ProductBrand_id));
CREATE TABLE tbl_customersarea (
  custareaID varchar(50) PRIMARY KEY, custareaName varchar(100), custareaParentID varchar(50), custareaContent varchar(200),
  custareaRemark varchar(200), Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_customersgroups (
  customers_groups_id int AUTO_INCREMENT PRIMARY KEY, customers_groups_name varchar(100), customers_groups_remark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_storage_Spaces (
  storageSpaces_ID varchar(50) PRIMARY KEY, storageSpacesCode varchar(50), storageSpacesName varchar(100),
  storage_id varchar(50), storageSpacesRemark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
-- The storage space of a product in a warehouse.
CREATE TABLE tbl_StorageSpacesProduct (
  StorageSpacesProduct_id int AUTO_INCREMENT PRIMARY KEY, storage_id varchar(50), products_id varchar(50),
  storageSpaces_ID varchar(50), Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP,
  UNIQUE (storage_id, products_id));
CREATE TABLE tbl_products_suppliers (
  products_suppliers_id int AUTO_INCREMENT PRIMARY KEY, products_id varchar(50), manufacturers_id varchar(50),
  suppliers_Price decimal(18,4) DEFAULT 0, IsMain varchar(1) DEFAULT '0');
CREATE TABLE tbl_products_model (
  products_model_id int AUTO_INCREMENT PRIMARY KEY, products_id varchar(50), products_model varchar(100),
  products_model_encode varchar(50));
-- Store retail-price adjustment orders: AadjustStatus '0' new, '1' audited.
CREATE TABLE tbl_ProductRetailStoresAadjust (
  ProductRetailStoresAadjust_id int AUTO_INCREMENT PRIMARY KEY, TissueID varchar(50), AadjustStatus varchar(1) DEFAULT '0',
  AadjustRemark varchar(200), Auditor varchar(50), AuditTime datetime,
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE tbl_ProductRetailStoresAadjust_Product (
  AadjustProduct_id int AUTO_INCREMENT PRIMARY KEY, ProductRetailStoresAadjust_id int, products_id varchar(50),
  products_OldPrice decimal(18,4) DEFAULT 0, products_NewPrice decimal(18,4) DEFAULT 0);

INSERT INTO tbl_numunit (numunit_id, numunit_name, Inputer) VALUES ('U01', 'piece', 'admin'), ('U02', 'box', 'admin');
INSERT INTO tbl_ProductBrand (ProductBrand_id, ProductBrand_name, Inputer) VALUES ('B01', 'House brand', 'admin');
INSERT INTO tbl_cargoclass (cargoclass_id, CategoriesID, cargoclass_name, cargoclass_parentid, Inputer) VALUES
  ('C01', '01', 'Food', '0', 'admin'), ('C0101', '0101', 'Snacks', 'C01', 'admin');
INSERT INTO tbl_manufacturers (manufacturers_id, manufacturers_code, manufacturers_name, manufacturers_city, Inputer) VALUES
  ('M01', 'M01', 'First supplier', 'Springfield', 'admin');
INSERT INTO tbl_customers (customers_id, customers_code, customers_name, customers_city, customers_CreditMoney, Inputer) VALUES
  ('K01', 'K01', 'First customer', 'Springfield', 1000, 'admin');
INSERT INTO tbl_storage (storage_id, storage_code, storage_name, TissueID, storage_man, Inputer) VALUES
  ('S01', 'S01', 'Central warehouse', '01', 'admin', 'admin'), ('S02', 'S02', 'City store stock', '0101', 'cashier', 'admin');
INSERT INTO tbl_products (products_id, products_encode, products_name, products_Unit, ProductBrand_id, cargoclass_id,
  manufacturers_id, products_stockPrice, products_wholesalePrice, products_membersPrice, products_retailPrice, Inputer) VALUES
  ('P001', '6900000000011', 'Crackers', 'piece', 'B01', 'C0101', 'M01', 2.00, 2.60, 2.80, 3.00, 'admin'),
  ('P002', '6900000000028', 'Biscuits', 'piece', 'B01', 'C0101', 'M01', 4.00, 5.20, 5.60, 6.00, 'admin');
INSERT INTO tbl_product_Unit (products_id, products_Unit, products_UnitCount) VALUES
  ('P001', 'piece', 1), ('P001', 'box', 12), ('P002', 'piece', 1);
INSERT INTO tbl_numunit (numunit_id, numunit_name, Inputer) VALUES ('U03', 'kg', 'admin');
INSERT INTO tbl_ProductBrand (ProductBrand_id, ProductBrand_name, Inputer) VALUES ('B02', 'Second brand', 'admin');
INSERT INTO tbl_datatype (dataTypeNo, dataTypeName, Inputer) VALUES ('042', 'On-sale adjustment type', 'admin');
INSERT INTO tbl_datadictionary (dataTypeNo, dataValue, dataName, Inputer) VALUES ('042', '042001', 'By product', 'admin'),
  ('042', '042002', 'By category', 'admin'), ('042', '042003', 'By brand', 'admin'), ('042', '042004', 'By main supplier', 'admin');
INSERT INTO tbl_datafunctionstatus (dataNo, dataLanguage, dataTableName, dataValue, dataName) VALUES
  (1, 'en', 'tbl_InOutInventory', '0', 'New'), (2, 'en', 'tbl_InOutInventory', '1', 'Audited'), (3, 'en', 'tbl_InOutInventory', '2', 'Confirmed');
INSERT INTO tbl_CheckDept (CheckDept_id, CheckDept_name, TissueID, Inputer) VALUES ('D01', 'Stock check team', '01', 'admin');
INSERT INTO tbl_ProductProperties (PropertiesID, PropertiesName, Inputer) VALUES ('PR01', 'Standard', 'admin');
INSERT INTO tbl_InOutInventoryType (InventoryTag, InventoryTypeCode, InventoryTypeName, Inputer) VALUES
  ('in', 'I01', 'Purchase in', 'admin'), ('out', 'O01', 'Sale out', 'admin');
INSERT INTO tbl_customersToProductBrandDisCount (customers_id, ProductBrand_id, DisCount) VALUES ('K01', 'B01', 0.95);
INSERT INTO tbl_customersarea (custareaID, custareaName, custareaParentID, Inputer) VALUES
  ('01', 'North', '0', 'admin'), ('0101', 'North city', '01', 'admin');
INSERT INTO tbl_customersgroups (customers_groups_name, Inputer) VALUES ('Wholesale', 'admin');
UPDATE tbl_customers SET customersgroups_id = '1', custareaID = '0101';
INSERT INTO tbl_storage_Spaces (storageSpaces_ID, storageSpacesCode, storageSpacesName, storage_id, Inputer) VALUES
  ('SP01', 'A1', 'Shelf A1', 'S01', 'admin'), ('SP02', 'A2', 'Shelf A2', 'S01', 'admin');
INSERT INTO tbl_StorageSpacesProduct (storage_id, products_id, storageSpaces_ID, Inputer) VALUES ('S01', 'P001', 'SP01', 'admin');
INSERT INTO tbl_products_suppliers (products_id, manufacturers_id, suppliers_Price, IsMain) VALUES ('P001', 'M01', 2.00, '1');
INSERT INTO tbl_products_model (products_id, products_model, products_model_encode) VALUES
  ('P001', 'Salted', '6900000000035'), ('P001', 'Sweet', '6900000000042');
