-- Retail counter and members. Members (points) and retail sales are read by store management too.
DROP TABLE IF EXISTS tbl_MembershipInfo, tbl_PosRetailMainOrder, tbl_PosRetailMainOrder_Products;

CREATE TABLE tbl_MembershipInfo (
  MembershipInfo_id varchar(50) PRIMARY KEY, MemberCardNumber varchar(50), MemberName varchar(100),
  MemberClassification_id varchar(50), MemberTel varchar(50), TissueID varchar(50),
  MemberIntegral decimal(18,2) DEFAULT 0, MemberState varchar(1) DEFAULT '1',
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');

INSERT INTO tbl_MembershipInfo (MembershipInfo_id, MemberCardNumber, MemberName, TissueID, MemberIntegral, Inputer) VALUES
  ('V0001', '8800000001', 'First member', '0101', 500, 'admin');

-- A retail sale (header) and its product lines, as the counter saves them.
CREATE TABLE tbl_PosRetailMainOrder (
  PosRetailMainOrder_id varchar(50) PRIMARY KEY, TissueID varchar(50), storage_id varchar(50),
  PosOperOnDuty_id varchar(50), MembershipInfo_id varchar(50), OrderMoney decimal(18,2) DEFAULT 0,
  DisCountMoney decimal(18,2) DEFAULT 0, RealMoney decimal(18,2) DEFAULT 0, OrderStatus varchar(2) DEFAULT '1',
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');
CREATE TABLE tbl_PosRetailMainOrder_Products (
  PosRetailMainOrder_Products_id int AUTO_INCREMENT PRIMARY KEY, PosRetailMainOrder_id varchar(50),
  products_id varchar(50), products_Number decimal(18,4) DEFAULT 0, products_Price decimal(18,4) DEFAULT 0,
  products_Money decimal(18,2) DEFAULT 0);

INSERT INTO tbl_PosRetailMainOrder (PosRetailMainOrder_id, TissueID, storage_id, MembershipInfo_id, OrderMoney, RealMoney, Inputer) VALUES
  ('R000001', '0101', 'S02', 'V0001', 6.00, 6.00, 'cashier');
INSERT INTO tbl_PosRetailMainOrder_Products (PosRetailMainOrder_id, products_id, products_Number, products_Price, products_Money) VALUES
  ('R000001', 'P001', 2, 3.00, 6.00);
