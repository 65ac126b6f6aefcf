-- Warehouse. tbl_stocksdetail is the stock: quantity and unit cost per warehouse and product; every
-- job that moves goods changes it.
-- tbl_InOutInventory: InOutInventoryTag '1' stock-in, '2' stock-out; InOutInventoryauditResult is the status:
-- '0' new, '1' submitted, '2' confirmed (stock moved).
-- tbl_StorageCheckBatch.checkStatus: '0' planned, '1' registered, '2' entered (stock set), '3' audited;
-- checkType '0' all stock of the warehouse, '1' planned products only. AuditStatus '0' open, '1' passed, '2' refused.
-- tbl_StorageAllocation.allocation_Status: '0' new, '1' audited (stock moved from OutStorage_id to InStorage_id).
DROP TABLE IF EXISTS tbl_stocksdetail, tbl_InOutInventory, tbl_InOutInventory_products, tbl_StorageCheckBatch,
  tbl_StorageCheckProduct, tbl_StorageCheckProductDamage, tbl_StorageAllocation, tbl_StorageAllocationProducts;

CREATE TABLE tbl_stocksdetail (
  storage_id varchar(50), products_id varchar(50), stocksdetail_Number decimal(18,4) DEFAULT 0,
  stocksdetail_Price decimal(18,4) DEFAULT 0, PRIMARY KEY (storage_id, products_id));
CREATE TABLE tbl_InOutInventory (
  InOutInventory_id varchar(50) PRIMARY KEY, TissueID varchar(50), storage_id varchar(50), InOutInventoryTag varchar(1),
  InOutInventoryType varchar(50), InOutInventoryTypeName varchar(100), InOutInventoryOldOrderID varchar(50),
  InOutInventoryAgentMan varchar(50), InOutInventoryRemark varchar(200), InOutInventoryMan varchar(50),
  InOutInventoryTime datetime, InOutInventoryauditMan varchar(50), InOutInventoryauditTime varchar(30),
  InOutInventoryauditResult varchar(1) DEFAULT '0', Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP,
  IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_InOutInventory_products (
  InOutInventory_products_id int AUTO_INCREMENT PRIMARY KEY, InOutInventory_id varchar(50), products_id varchar(50),
  products_ioUnit varchar(50), products_ioUnitCount decimal(18,4) DEFAULT 1, InOutUnitNumber decimal(18,4) DEFAULT 0,
  InOutNumber decimal(18,4) DEFAULT 0, products_SstockPrice decimal(18,4) DEFAULT 0, products_SwholesalePrice decimal(18,4),
  products_SmembersPrice decimal(18,4), products_SretailPrice decimal(18,4), products_ioRemark varchar(200));
CREATE TABLE tbl_StorageCheckBatch (
  checkBatchID varchar(50) PRIMARY KEY, checkBatchName varchar(100), TissueID varchar(50), storage_id varchar(50),
  checkType varchar(1) DEFAULT '1', checkStatus varchar(1) DEFAULT '0', checkRemark varchar(200),
  RegisterMan varchar(50), RegisterTime datetime, EnterMan varchar(50), EnterTime datetime, EnterTissueID varchar(50),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE tbl_StorageCheckProduct (
  checkProduct_id int AUTO_INCREMENT PRIMARY KEY, checkBatchID varchar(50), products_id varchar(50),
  stockNumber decimal(18,4), checkNumber decimal(18,4), checkRemark varchar(200), AuditStatus varchar(1) DEFAULT '0',
  AuditMan varchar(50), AuditTime datetime, AuditRemark varchar(200));
CREATE TABLE tbl_StorageCheckProductDamage (
  damage_id int AUTO_INCREMENT PRIMARY KEY, checkBatchID varchar(50), products_id varchar(50),
  manufacturers_id varchar(50), productionBatch varchar(50), damageNumber decimal(18,4), damageRemark varchar(200));
CREATE TABLE tbl_StorageAllocation (
  allocation_id varchar(50) PRIMARY KEY, TissueID varchar(50), OutStorage_id varchar(50), InStorage_id varchar(50),
  allocation_Status varchar(1) DEFAULT '0', allocation_Remark varchar(200), Inputer varchar(50),
  InputTime datetime DEFAULT CURRENT_TIMESTAMP, AuditMan varchar(50), AuditTime datetime);
CREATE TABLE tbl_StorageAllocationProducts (
  allocationProducts_id int AUTO_INCREMENT PRIMARY KEY, allocation_id varchar(50), products_id varchar(50),
  allocation_Number decimal(18,4) DEFAULT 0, products_Price decimal(18,4));

INSERT INTO tbl_stocksdetail (storage_id, products_id, stocksdetail_Number, stocksdetail_Price) VALUES
  ('S01', 'P001', 100, 2.00), ('S01', 'P002', 50, 4.00), ('S02', 'P001', 20, 2.00);
INSERT INTO tbl_InOutInventory (InOutInventory_id, TissueID, storage_id, InOutInventoryTag, InOutInventoryType,
  InOutInventoryTypeName, InOutInventoryMan, InOutInventoryTime, InOutInventoryauditMan, InOutInventoryauditTime,
  InOutInventoryauditResult, Inputer) VALUES
  ('IO0001', '01', 'S01', '1', '01', 'Purchase stock-in', 'admin', '2024-01-05', 'admin', '2024-01-05 10:00:00', '2', 'admin');
INSERT INTO tbl_InOutInventory_products (InOutInventory_id, products_id, products_ioUnit, products_ioUnitCount,
  InOutUnitNumber, InOutNumber, products_SstockPrice) VALUES ('IO0001', 'P001', 'piece', 1, 100, 100, 2.00);
INSERT INTO tbl_StorageCheckBatch (checkBatchID, checkBatchName, TissueID, storage_id, checkType, Inputer) VALUES
  ('PD0001', 'First stocktaking', '01', 'S01', '1', 'admin');
INSERT INTO tbl_StorageCheckProduct (checkBatchID, products_id) VALUES ('PD0001', 'P002');
