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

-- Member categories, card numbers, card-number generation settings, the points-to-money rule.
DROP TABLE IF EXISTS tbl_MemberClassification, tbl_MembershipCardNumber, tbl_GenerationMemberNumber,
  tbl_MemberIntegralToMoneyRule, tbl_PosOperOnDuty, tbl_PosOperApproachTo;
CREATE TABLE tbl_MemberClassification (
  MemberClassification_id varchar(50) PRIMARY KEY, MemberClassification_name varchar(100),
  DisCount decimal(18,4) DEFAULT 1, Remark varchar(200), Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP);
-- CardState: 0 not issued, 1 issued, 2 cancelled.
CREATE TABLE tbl_MembershipCardNumber (
  MembershipCardNumber_id int AUTO_INCREMENT PRIMARY KEY, MemberCardNumber varchar(50) UNIQUE,
  GenerationMemberNumber_id int, MemberClassification_id varchar(50), MembershipInfo_id varchar(50),
  CardState varchar(1) DEFAULT '0', Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP);
-- Card numbers are MemberCardmodel + the serial number padded to NumberLength digits.
CREATE TABLE tbl_GenerationMemberNumber (
  GenerationMemberNumber_id int AUTO_INCREMENT PRIMARY KEY, MemberCardmodel varchar(50),
  MemberClassification_id varchar(50), NumberLength int DEFAULT 8, StartNumber int DEFAULT 1, CardCount int DEFAULT 0,
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE tbl_MemberIntegralToMoneyRule (
  MemberIntegralToMoneyRule_id int PRIMARY KEY, Integral decimal(18,2), Money decimal(18,2),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP);

INSERT INTO tbl_MemberClassification (MemberClassification_id, MemberClassification_name, DisCount, Inputer) VALUES
  ('MC01', 'Regular member', 0.95, 'admin');
INSERT INTO tbl_GenerationMemberNumber (GenerationMemberNumber_id, MemberCardmodel, MemberClassification_id, NumberLength, StartNumber, CardCount, Inputer) VALUES
  (1, '88', 'MC01', 8, 1, 1, 'admin');
INSERT INTO tbl_MembershipCardNumber (MemberCardNumber, GenerationMemberNumber_id, MemberClassification_id, MembershipInfo_id, CardState, Inputer) VALUES
  ('8800000001', 1, 'MC01', 'V0001', '1', 'admin');
INSERT INTO tbl_MemberIntegralToMoneyRule (MemberIntegralToMoneyRule_id, Integral, Money, Inputer) VALUES (1, 100, 1.00, 'admin');

-- Cashier shifts (OnDutyState 1 on duty, 2 handed over) and the handover at clock-off.
CREATE TABLE tbl_PosOperOnDuty (
  PosOperOnDuty_id varchar(50) PRIMARY KEY, OperID varchar(50), TissueID varchar(50), storage_id varchar(50),
  OnDutyTime datetime DEFAULT CURRENT_TIMESTAMP, OffDutyTime datetime, InitMoney decimal(18,2) DEFAULT 0,
  OnDutyState varchar(1) DEFAULT '1', Remark varchar(200), Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP,
  IsDeleted varchar(1) DEFAULT '0', DeleteOper varchar(50), DeleteTime datetime);
CREATE TABLE tbl_PosOperApproachTo (
  PosOperApproachTo_id int AUTO_INCREMENT PRIMARY KEY, PosOperOnDuty_id varchar(50), ApproachToOperID varchar(50),
  SaleMoney decimal(18,2) DEFAULT 0, HandMoney decimal(18,2) DEFAULT 0, Remark varchar(200),
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP);
