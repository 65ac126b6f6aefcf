-- Retail counter and members. tbl_MembershipInfo is read by store management too (points).
DROP TABLE IF EXISTS tbl_MembershipInfo;

CREATE TABLE tbl_MembershipInfo (
  MembershipInfo_id varchar(50) PRIMARY KEY, MemberCardNumber varchar(50), MemberName varchar(100),
  MemberClassification_id varchar(50), MemberTel varchar(50), TissueID varchar(50),
  MemberIntegral decimal(18,2) DEFAULT 0, MemberState varchar(1) DEFAULT '1',
  Inputer varchar(50), InputTime datetime DEFAULT CURRENT_TIMESTAMP, IsDeleted varchar(1) DEFAULT '0');

INSERT INTO tbl_MembershipInfo (MembershipInfo_id, MemberCardNumber, MemberName, TissueID, MemberIntegral, Inputer) VALUES
  ('V0001', '8800000001', 'First member', '0101', 500, 'admin');
