-- Warehouse. tbl_stocksdetail is the stock: quantity and unit cost per warehouse and product; every
-- job that moves goods changes it.
DROP TABLE IF EXISTS tbl_stocksdetail;

CREATE TABLE tbl_stocksdetail (
  storage_id varchar(50), products_id varchar(50), stocksdetail_Number decimal(18,4) DEFAULT 0,
  stocksdetail_Price decimal(18,4) DEFAULT 0, PRIMARY KEY (storage_id, products_id));

INSERT INTO tbl_stocksdetail (storage_id, products_id, stocksdetail_Number, stocksdetail_Price) VALUES
  ('S01', 'P001', 100, 2.00), ('S01', 'P002', 50, 4.00), ('S02', 'P001', 20, 2.00);
