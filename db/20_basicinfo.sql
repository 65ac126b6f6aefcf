-- Master data. The core tables below are read by every later module; keep their columns.
DROP TABLE IF EXISTS tbl_numunit, tbl_ProductBrand, tbl_cargoclass, tbl_manufacturers, tbl_customers, tbl_storage,
  tbl_products, tbl_product_Unit, tbl_datadictionary;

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
  products_remark varchar(200), Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_product_Unit (
  product_Unit_id int AUTO_INCREMENT PRIMARY KEY, products_id varchar(50), products_Unit varchar(50),
  products_UnitCount decimal(18,4) DEFAULT 1);
-- Data dictionary: a type (dataTypeNo) and its codes (dataValue, dataName).
CREATE TABLE tbl_datadictionary (
  dataID int AUTO_INCREMENT PRIMARY KEY, dataTypeNo varchar(20), dataValue varchar(20), dataName varchar(100),
  dataRemark varchar(200), Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');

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
