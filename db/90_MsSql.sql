-- For the T-SQL that runs through the SQL Server stand-in: dbo.fn_ProductUnitStockPrice(product id), the
-- product's current stock unit price (stock value over stock quantity, null without stock).
DROP FUNCTION IF EXISTS fn_ProductUnitStockPrice;
CREATE FUNCTION fn_ProductUnitStockPrice(pId varchar(50)) RETURNS decimal(18,4) READS SQL DATA
  RETURN (SELECT SUM(stocksdetail_Number * stocksdetail_Price) / NULLIF(SUM(stocksdetail_Number), 0)
          FROM tbl_stocksdetail WHERE products_id = pId);
