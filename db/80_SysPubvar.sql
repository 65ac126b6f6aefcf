-- Shared look-ups: delivery staff and vehicles, company, print configuration, POS scheduling, pay types,
-- packing formats, currencies, tax rates, storage areas; extra columns and rows that the look-ups read.
DROP TABLE IF EXISTS tbl_DistributionUser, tbl_DistributionCar, tbl_MyCompany, tbl_CompanyDocumentsPrintConfig,
  tbl_PosScheduling, tbl_paytype, tbl_PackingFormat, tbl_Currency, tbl_Rate, tbl_storage_Area;

CREATE TABLE tbl_DistributionUser (
  DistributionUser_id varchar(50) PRIMARY KEY, DistributionUser_name varchar(100), UserPost varchar(50),
  DistributionUser_tel varchar(50), TissueID varchar(50),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_DistributionCar (
  DistributionCar_id varchar(50) PRIMARY KEY, CarCode varchar(50), CarName varchar(100), CarLoad decimal(18,2),
  DistributionUser_id varchar(50), Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_MyCompany (
  Company_id varchar(50) PRIMARY KEY, CompanyName varchar(100), CompanyAddress varchar(200), CompanyTel varchar(50),
  CompanyFax varchar(50), CompanyRemark varchar(200));
-- Print layout of each document table.
CREATE TABLE tbl_CompanyDocumentsPrintConfig (
  PrintConfig_id int AUTO_INCREMENT PRIMARY KEY, DocumentsTableName varchar(100), PrintTitle varchar(100),
  PrintStyle varchar(50), PrintRemark varchar(200));
CREATE TABLE tbl_PosScheduling (
  PosScheduling_id int AUTO_INCREMENT PRIMARY KEY, TissueID varchar(50), UserID varchar(50), SchedulingDate date,
  ShiftName varchar(50), StartTime varchar(10), EndTime varchar(10), Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE tbl_paytype (
  paytype_id varchar(50) PRIMARY KEY, paytype_name varchar(100), paytype_remark varchar(200), IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_PackingFormat (
  PackingFormat_id varchar(50) PRIMARY KEY, PackingFormat_name varchar(100), IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_Currency (
  Currency_id varchar(50) PRIMARY KEY, Currency_name varchar(100), Currency_rate decimal(18,6) DEFAULT 1, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_Rate (
  Rate_id varchar(50) PRIMARY KEY, Rate_name varchar(100), Rate_value decimal(18,4) DEFAULT 0, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_storage_Area (
  storageArea_ID varchar(50) PRIMARY KEY, storageAreaName varchar(100), storage_id varchar(50), IsDeleted varchar(1) DEFAULT '0');

INSERT INTO tbl_DistributionUser (DistributionUser_id, DistributionUser_name, UserPost, TissueID, Inputer) VALUES
  ('DU01', 'First driver', 'driver', '01', 'admin');
INSERT INTO tbl_DistributionCar (DistributionCar_id, CarCode, CarName, CarLoad, DistributionUser_id, Inputer) VALUES
  ('DC01', 'VAN-001', 'Delivery van', 1500, 'DU01', 'admin');
INSERT INTO tbl_MyCompany (Company_id, CompanyName, CompanyAddress, CompanyTel) VALUES
  ('01', 'Retail back office', '1 Main Street', '555-0100');
INSERT INTO tbl_CompanyDocumentsPrintConfig (DocumentsTableName, PrintTitle, PrintStyle) VALUES
  ('tbl_WholesaleSalesOrder', 'Wholesale order', 'A4'), ('tbl_PosRetailMainOrder', 'Sales receipt', 'roll80');
INSERT INTO tbl_PosScheduling (TissueID, UserID, SchedulingDate, ShiftName, StartTime, EndTime, Inputer) VALUES
  ('0101', 'cashier', '2000-01-01', 'Morning', '08:00', '16:00', 'admin');
INSERT INTO tbl_paytype (paytype_id, paytype_name) VALUES ('01', 'Cash'), ('02', 'Card'), ('03', 'Member points');
INSERT INTO tbl_PackingFormat (PackingFormat_id, PackingFormat_name) VALUES ('PF01', 'Carton of 12'), ('PF02', 'Single');
INSERT INTO tbl_Currency (Currency_id, Currency_name, Currency_rate) VALUES ('CNY', 'Yuan', 1), ('USD', 'US dollar', 7.1);
INSERT INTO tbl_Rate (Rate_id, Rate_name, Rate_value) VALUES ('R0', 'Exempt', 0), ('R13', 'Standard', 0.13);
INSERT INTO tbl_storage_Area (storageArea_ID, storageAreaName, storage_id) VALUES ('A01', 'Area A', 'S01'), ('A02', 'Area B', 'S02');

-- Stores (organisations) carry a city and a discount.
ALTER TABLE tbl_TissueAgency ADD COLUMN IF NOT EXISTS TissueCity varchar(50),
  ADD COLUMN IF NOT EXISTS TissueDisCount decimal(18,4) DEFAULT 1;
UPDATE tbl_TissueAgency SET TissueCity = 'Springfield', TissueAddress = '2 Market Street', TissueDisCount = 0.98 WHERE TissueID = '0101';

-- Captions of the product selection list.
INSERT INTO tbl_FiledConfig (FunFieldName, FieldName, FieldCaption, FieldWidth, FieldOrder) VALUES
  ('sp_SelectProductShowField', 'products_encode', 'Code', 100, 1), ('sp_SelectProductShowField', 'products_name', 'Name', 160, 2),
  ('sp_SelectProductShowField', 'products_Unit', 'Unit', 60, 3), ('sp_SelectProductShowField', 'products_retailPrice', 'Retail price', 80, 4);

-- Money received on a wholesale confirmation; the rest is the customer's arrears.
ALTER TABLE tbl_WholesaleSalesConfirmOrder ADD COLUMN IF NOT EXISTS PaidMoney decimal(18,2) DEFAULT 0;

-- The statuses of the document tables (GetPageStatus and the other status lists).
INSERT INTO tbl_datafunctionstatus (dataNo, dataLanguage, dataTableName, dataValue, dataName) VALUES
  (8001, 'en', 'tbl_WholesaleSalesOrder', '0', 'Saved'), (8002, 'en', 'tbl_WholesaleSalesOrder', '1', 'Audited'),
  (8003, 'en', 'tbl_WholesaleSalesOrder', '2', 'Confirmed'), (8004, 'en', 'tbl_WholesaleSalesOrder', '3', 'Returned'),
  (8011, 'en', 'tbl_WholesaleSalesConfirmOrder', '0', 'Saved'), (8012, 'en', 'tbl_WholesaleSalesConfirmOrder', '1', 'Audited'),
  (8021, 'en', 'tbl_WholesaleSalesReturnsBatch', '0', 'Saved'), (8022, 'en', 'tbl_WholesaleSalesReturnsBatch', '1', 'Audited'),
  (8031, 'en', 'tbl_WholesaleSalesPricing', '0', 'Saved'), (8032, 'en', 'tbl_WholesaleSalesPricing', '1', 'Audited'),
  (8041, 'en', 'tbl_StorageCheckBatch', '0', 'Planned'), (8042, 'en', 'tbl_StorageCheckBatch', '1', 'Registered'),
  (8043, 'en', 'tbl_StorageCheckBatch', '2', 'Entered'), (8044, 'en', 'tbl_StorageCheckBatch', '3', 'Audited'),
  (8051, 'en', 'tbl_StorageAllocation', '0', 'New'), (8052, 'en', 'tbl_StorageAllocation', '1', 'Audited');
INSERT INTO tbl_datafunctionstatus (dataNo, dataLanguage, dataTableName, dataValue, dataName)
  SELECT 8100 + t.n * 10 + s.Status, 'en', t.tbl, s.Status, s.StatusName FROM tbl_AllocationStatus s,
  (SELECT 1 n, 'tbl_StoresWarehouseAllocate' tbl UNION ALL SELECT 2, 'tbl_StoresWarehouseAllocateConfirm'
   UNION ALL SELECT 3, 'tbl_StoresApplyAllocation' UNION ALL SELECT 4, 'tbl_TissueAgencyStorageAllocation'
   UNION ALL SELECT 5, 'tbl_StoresProductReturnsBatch') t;
INSERT INTO tbl_datafunctionstatus (dataNo, dataLanguage, dataTableName, dataValue, dataName)
  SELECT 8200 + t.n * 10 + s.v, 'en', concat('tbl_Stores', t.o), s.v, s.name
  FROM (SELECT '0' v, 'New' name UNION ALL SELECT '1', 'Audited' UNION ALL SELECT '2', 'Stopped') s,
  (SELECT 1 n, 'AadjustRetailPrice' o UNION ALL SELECT 2, 'AadjustMembershipPrice' UNION ALL SELECT 3, 'ProductChangePrice'
   UNION ALL SELECT 4, 'AllProductsDiscount' UNION ALL SELECT 5, 'ProductsOnSale' UNION ALL SELECT 6, 'ProductBundling'
   UNION ALL SELECT 7, 'Redemption' UNION ALL SELECT 8, 'CouponBathCreate') t;
