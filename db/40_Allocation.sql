-- Transfers between warehouses, store requests, organisation allocations and store returns. Every
-- document has a Status: 0 saved, 1 audited, 2 confirmed, 3 sent back, 9 cancelled; its lines carry
-- products_id, products_Number, products_Price. Confirming (or auditing an allocation) moves tbl_stocksdetail.
DROP TABLE IF EXISTS tbl_AllocationStatus, tbl_StoresWarehouseAllocate, tbl_StoresWarehouseAllocate_products,
  tbl_StoresWarehouseAllocateConfirm, tbl_StoresWarehouseAllocateConfirm_products, tbl_StoresApplyAllocation,
  tbl_StoresApplyAllocation_products, tbl_TissueAgencyStorageAllocation, tbl_TissueAgencyStorageAllocation_products,
  tbl_StoresProductReturnsBatch, tbl_StoresProductReturns;

CREATE TABLE tbl_AllocationStatus (Status varchar(2) PRIMARY KEY, StatusName varchar(50));

CREATE TABLE tbl_StoresWarehouseAllocate (
  Allocation_id varchar(50) PRIMARY KEY, TissueID varchar(50), outStorage_id varchar(50), inStorage_id varchar(50),
  Status varchar(2) DEFAULT '0', Allocation_remark varchar(200), Inputer varchar(50),
  InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime);
CREATE TABLE tbl_StoresWarehouseAllocate_products (
  Allocation_id varchar(50), products_id varchar(50), products_Number decimal(18,4) DEFAULT 0,
  products_Price decimal(18,4) DEFAULT 0, KEY (Allocation_id));

CREATE TABLE tbl_StoresWarehouseAllocateConfirm (
  Allocation_id varchar(50) PRIMARY KEY, Confirm_remark varchar(200), Confirmer varchar(50),
  ConfirmTime datetime DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE tbl_StoresWarehouseAllocateConfirm_products (
  Allocation_id varchar(50), products_id varchar(50), products_Number decimal(18,4) DEFAULT 0,
  products_Price decimal(18,4) DEFAULT 0, KEY (Allocation_id));

CREATE TABLE tbl_StoresApplyAllocation (
  ApplyAllocation_id varchar(50) PRIMARY KEY, TissueID varchar(50), storage_id varchar(50), outStorage_id varchar(50),
  Status varchar(2) DEFAULT '0', ApplyAllocation_remark varchar(200), Inputer varchar(50),
  InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime,
  Confirmer varchar(50), ConfirmTime datetime);
CREATE TABLE tbl_StoresApplyAllocation_products (
  ApplyAllocation_id varchar(50), products_id varchar(50), products_Number decimal(18,4) DEFAULT 0,
  products_Price decimal(18,4) DEFAULT 0, KEY (ApplyAllocation_id));

CREATE TABLE tbl_TissueAgencyStorageAllocation (
  Allocation_id varchar(50) PRIMARY KEY, TissueID varchar(50), storage_id varchar(50), outStorage_id varchar(50),
  Status varchar(2) DEFAULT '0', Allocation_remark varchar(200), Inputer varchar(50),
  InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime);
CREATE TABLE tbl_TissueAgencyStorageAllocation_products (
  Allocation_id varchar(50), products_id varchar(50), products_Number decimal(18,4) DEFAULT 0,
  products_Price decimal(18,4) DEFAULT 0, KEY (Allocation_id));

CREATE TABLE tbl_StoresProductReturnsBatch (
  productReturnsBatchID varchar(50) PRIMARY KEY, TissueID varchar(50), storage_id varchar(50), inStorage_id varchar(50),
  ApplyAllocation_id varchar(50), Status varchar(2) DEFAULT '0', Returns_remark varchar(200), Inputer varchar(50),
  InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime,
  Confirmer varchar(50), ConfirmTime datetime);
CREATE TABLE tbl_StoresProductReturns (
  productReturnsBatchID varchar(50), products_id varchar(50), products_Number decimal(18,4) DEFAULT 0,
  products_Price decimal(18,4) DEFAULT 0, KEY (productReturnsBatchID));

INSERT INTO tbl_AllocationStatus (Status, StatusName) VALUES
  ('0', 'Saved'), ('1', 'Audited'), ('2', 'Confirmed'), ('3', 'Sent back'), ('9', 'Cancelled');
-- A store request of the city store, confirmed from the central warehouse: the goods a store can return.
INSERT INTO tbl_StoresApplyAllocation (ApplyAllocation_id, TissueID, storage_id, outStorage_id, Status, Inputer,
  Auditor, AuditTime, Confirmer, ConfirmTime) VALUES
  ('SA0001', '0101', 'S02', 'S01', '2', 'cashier', 'cashier', now(), 'admin', now());
INSERT INTO tbl_StoresApplyAllocation_products (ApplyAllocation_id, products_id, products_Number, products_Price) VALUES
  ('SA0001', 'P001', 20, 2.00);
