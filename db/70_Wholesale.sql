-- Wholesale: price sheets, orders, confirmations (goods out of stock) and returns (goods back in).
-- OrderStatus: '0' saved, '1' audited; an order becomes '2' when a confirmation of it is audited and '3' when
-- a return against that confirmation is audited. Line money is computed; header OrderMoney is the lines' sum.
DROP TABLE IF EXISTS tbl_WholesaleSalesPricing, tbl_WholesaleSalesPricing_Products, tbl_WholesaleSalesOrder,
  tbl_WholesaleSalesOrder_product, tbl_WholesaleSalesConfirmOrder, tbl_WholesaleSalesConfirmOrder_products,
  tbl_WholesaleSalesReturnsBatch, tbl_WholesaleSalesReturns_products;

CREATE TABLE tbl_WholesaleSalesPricing (
  WholesaleSalesPricing_id varchar(50) PRIMARY KEY, TissueID varchar(50), PriceMonth varchar(20), PricingTag varchar(20),
  OrderStatus varchar(1) DEFAULT '0', Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP,
  Auditor varchar(50), AuditTime datetime);
CREATE TABLE tbl_WholesaleSalesPricing_Products (
  WholesaleSalesPricing_id varchar(50), products_id varchar(50), wholesaleprice decimal(18,4) DEFAULT 0,
  MaxSalesQty decimal(18,4), MinSalesQty decimal(18,4), PRIMARY KEY (WholesaleSalesPricing_id, products_id));
CREATE TABLE tbl_WholesaleSalesOrder (
  WholesaleSalesOrder_id varchar(50) PRIMARY KEY, TissueID varchar(50), storage_id varchar(50), customers_id varchar(50),
  OrderMoney decimal(18,2) DEFAULT 0, OrderStatus varchar(1) DEFAULT '0', Inputer varchar(50),
  InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime);
CREATE TABLE tbl_WholesaleSalesOrder_product (
  WholesaleSalesOrder_id varchar(50), products_id varchar(50), products_Number decimal(18,4) DEFAULT 0,
  products_Price decimal(18,4) DEFAULT 0, products_Money decimal(18,2) AS (products_Number * products_Price) STORED,
  PRIMARY KEY (WholesaleSalesOrder_id, products_id));
CREATE TABLE tbl_WholesaleSalesConfirmOrder (
  WholesaleSalesConfirmOrder_id varchar(50) PRIMARY KEY, WholesaleSalesOrder_id varchar(50), TissueID varchar(50),
  storage_id varchar(50), customers_id varchar(50), OrderMoney decimal(18,2) DEFAULT 0, OrderStatus varchar(1) DEFAULT '0',
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime);
CREATE TABLE tbl_WholesaleSalesConfirmOrder_products (
  WholesaleSalesConfirmOrder_id varchar(50), products_id varchar(50), products_Number decimal(18,4) DEFAULT 0,
  products_Price decimal(18,4) DEFAULT 0, products_Money decimal(18,2) AS (products_Number * products_Price) STORED,
  PRIMARY KEY (WholesaleSalesConfirmOrder_id, products_id));
CREATE TABLE tbl_WholesaleSalesReturnsBatch (
  WholesaleSalesReturnsBatch_id varchar(50) PRIMARY KEY, WholesaleSalesConfirmOrder_id varchar(50), TissueID varchar(50),
  storage_id varchar(50), customers_id varchar(50), OrderMoney decimal(18,2) DEFAULT 0, OrderStatus varchar(1) DEFAULT '0',
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, Auditor varchar(50), AuditTime datetime);
CREATE TABLE tbl_WholesaleSalesReturns_products (
  WholesaleSalesReturnsBatch_id varchar(50), products_id varchar(50), products_Number decimal(18,4) DEFAULT 0,
  products_Price decimal(18,4) DEFAULT 0, products_Money decimal(18,2) AS (products_Number * products_Price) STORED,
  PRIMARY KEY (WholesaleSalesReturnsBatch_id, products_id));

-- One audited sheet (P002 at 5.00 for 2000-01) and one confirmed sale to K01, so every list shows a row.
INSERT INTO tbl_WholesaleSalesPricing (WholesaleSalesPricing_id, TissueID, PriceMonth, OrderStatus, Inputer, Auditor, AuditTime)
  VALUES ('WP0001', '01', '2000-01', '1', 'admin', 'admin', '2000-01-01');
INSERT INTO tbl_WholesaleSalesPricing_Products (WholesaleSalesPricing_id, products_id, wholesaleprice) VALUES ('WP0001', 'P002', 5.00);
INSERT INTO tbl_WholesaleSalesOrder (WholesaleSalesOrder_id, TissueID, storage_id, customers_id, OrderMoney, OrderStatus, Inputer, Auditor, AuditTime)
  VALUES ('WO0001', '01', 'S01', 'K01', 26.00, '2', 'admin', 'admin', '2000-01-01');
INSERT INTO tbl_WholesaleSalesOrder_product (WholesaleSalesOrder_id, products_id, products_Number, products_Price) VALUES ('WO0001', 'P001', 10, 2.60);
INSERT INTO tbl_WholesaleSalesConfirmOrder (WholesaleSalesConfirmOrder_id, WholesaleSalesOrder_id, TissueID, storage_id, customers_id,
  OrderMoney, OrderStatus, Inputer, Auditor, AuditTime) VALUES ('WC0001', 'WO0001', '01', 'S01', 'K01', 26.00, '1', 'admin', 'admin', '2000-01-01');
INSERT INTO tbl_WholesaleSalesConfirmOrder_products (WholesaleSalesConfirmOrder_id, products_id, products_Number, products_Price)
  VALUES ('WC0001', 'P001', 10, 2.60);
