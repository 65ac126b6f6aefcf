-- Retail counter: what a sale saves besides its header and product lines (db/60_Retail.sql).
DROP TABLE IF EXISTS tbl_PosRetailMainOrder_ProductBundling, tbl_PosRetailMainOrderMoneyMoth,
  tbl_PosRetailDeliveryReceivingInfo, tbl_StoresCouponWithoverRecord;

CREATE TABLE tbl_PosRetailMainOrder_ProductBundling (
  PosRetailMainOrder_ProductBundling_id int AUTO_INCREMENT PRIMARY KEY, PosRetailMainOrder_id varchar(50),
  BundlingCode varchar(50), products_id varchar(50), products_Number decimal(18,4) DEFAULT 0,
  BundlingPrice decimal(18,4) DEFAULT 0, products_Money decimal(18,2) DEFAULT 0);
CREATE TABLE tbl_PosRetailMainOrderMoneyMoth (
  PosRetailMainOrderMoneyMoth_id int AUTO_INCREMENT PRIMARY KEY, PosRetailMainOrder_id varchar(50),
  MoneyMoth_id varchar(50), MoneyMothName varchar(100), PayMoney decimal(18,2) DEFAULT 0);
CREATE TABLE tbl_PosRetailDeliveryReceivingInfo (
  PosRetailMainOrder_id varchar(50) PRIMARY KEY, ReceivingName varchar(100), ReceivingTel varchar(50),
  ReceivingAddress varchar(200), DeliveryTime datetime, Remark varchar(200));
CREATE TABLE tbl_StoresCouponWithoverRecord (
  StoresCouponWithoverRecord_id int AUTO_INCREMENT PRIMARY KEY, PosRetailMainOrder_id varchar(50), CouponCode varchar(50),
  CouponMoney decimal(18,2) DEFAULT 0, Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP);

-- The validation code printed on a coupon, asked for at the counter together with its code or barcode.
ALTER TABLE tbl_StoresCouponCodeList ADD COLUMN IF NOT EXISTS Couponvalidation varchar(50);
UPDATE tbl_StoresCouponCodeList SET Couponvalidation = RIGHT(Couponbarcode, 4);

-- A bundle the city store sells.
INSERT INTO tbl_StoresProductBundling (BundlingCode, BundlingName, TissueID, products_id, products_Number, BundlingPrice,
  BeginDate, EndDate, OrderStatus, Inputer, Auditor, AuditTime) VALUES
  ('PB0001', 'Pair pack', '0101', 'P001', 1, 2.50, '2020-01-01', '2099-12-31', '1', 'admin', 'admin', NOW()),
  ('PB0001', 'Pair pack', '0101', 'P002', 1, 4.00, '2020-01-01', '2099-12-31', '1', 'admin', 'admin', NOW());
