-- The invoice database with a small sample; run as the server's administrator:
--   mysql < 002_TestAppInvoice/sql/TestAppInvoice.sql
DROP DATABASE IF EXISTS TestAppInvoice;
CREATE DATABASE TestAppInvoice CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'invoiceapp'@'localhost' IDENTIFIED BY 'invoiceapp';
GRANT SELECT ON TestAppInvoice.* TO 'invoiceapp'@'localhost';
USE TestAppInvoice;

CREATE TABLE ConfigCompany (
  CompanyNumber INT PRIMARY KEY,
  CompanyName VARCHAR(100), CompanyAddOne VARCHAR(100), CompanyAddTwo VARCHAR(100),
  CompanyPost VARCHAR(50), CompanyDistrict VARCHAR(50), CompanyPhone VARCHAR(30),
  CompanyEMail VARCHAR(100), ComPANNumber VARCHAR(20), ComGSTNumber VARCHAR(20)
);

CREATE TABLE MstrIndiaStates (
  StateNumber INT PRIMARY KEY, StateCode VARCHAR(5), StateName VARCHAR(50)
);

CREATE TABLE MstrItemUnits (
  ItemUnitNumber INT PRIMARY KEY, ItemUnitCode VARCHAR(10), ItemUnitName VARCHAR(30)
);

CREATE TABLE MstrItems (
  ItemNumber INT PRIMARY KEY, ItemCode VARCHAR(20), ItemName VARCHAR(100), HSNCode VARCHAR(10),
  ItemUnitNumber INT
);

CREATE TABLE TransSalesHead (
  TransHeadNumber BIGINT PRIMARY KEY,
  YearNumber INT, SeriesNumber INT, TransactionNumber BIGINT, TransactionDate DATE,
  CompanyNumber INT, StateNumber INT,
  ClientName VARCHAR(100), ClientAddress VARCHAR(200), GSTNumber VARCHAR(20), PANNumber VARCHAR(20),
  DespatchDocNumber VARCHAR(30), DespatchDocDate DATE, DeliveryTerms VARCHAR(100),
  InvoiceRemarks1 VARCHAR(200), InvoiceRemarks2 VARCHAR(200),
  TransDiscRate DECIMAL(6,2), TransDiscAmount DECIMAL(12,2), TransRoundOffAmount DECIMAL(6,2),
  TransactionAmount DECIMAL(12,2)
);

CREATE TABLE TransSalesDetails (
  TransHeadNumber BIGINT, ItemNumber INT,
  MaxRetailPrice DECIMAL(12,2), ItemNetUnitPrice DECIMAL(12,2), ItemQuantity DECIMAL(12,3),
  ItemGrossAmount DECIMAL(12,2), ItemDiscRate DECIMAL(6,2), ItemDiscAmount DECIMAL(12,2),
  SpecialDiscRate DECIMAL(6,2), SpecialDiscAmount DECIMAL(12,2), ItemNetAmount DECIMAL(12,2),
  ItemSalesTaxRate DECIMAL(6,2), ItemSalesTaxAmount DECIMAL(12,2), ItemTotalAmount DECIMAL(12,2)
);

INSERT INTO ConfigCompany VALUES
  (1, 'Sample Traders', '12 Market Road', 'Near Bus Stand', 'Thrissur', 'Thrissur', '9800000001',
   'sales@sampletraders.example', 'AAAPS1234A', '32AAAPS1234A1Z5');

INSERT INTO MstrIndiaStates VALUES (32, '32', 'Kerala'), (33, '33', 'Tamil Nadu'), (29, '29', 'Karnataka');

INSERT INTO MstrItemUnits VALUES (1, 'NOS', 'Numbers'), (2, 'KG', 'Kilogram');

INSERT INTO MstrItems VALUES
  (1, 'P100', 'Steel Plate', '7210', 1), (2, 'R200', 'Rice', '1006', 2), (3, 'S300', 'Soap', '3401', 1);

-- Head 1: invoice 101 of year 18, series 7, with lines at 5% and 18% GST.
-- Head 2: invoice 102, a customer with no state. Head 3: invoice 103, but in series 8, with a
-- line whose quantity is missing.
INSERT INTO TransSalesHead VALUES
  (1, 18, 7, 101, '2018-06-15', 1, 33, 'Ravi Stores', '4 Main Street, Chennai', '33AAACR5678B1Z2',
   'AAACR5678B', 'DC-55', '2018-06-15', 'Door delivery', 'Goods once sold', 'Thank you',
   0, 0, -0.30, 1740.00),
  (2, 18, 7, 102, '2018-06-16', 1, NULL, 'Cash Customer', 'Thrissur', '', '', '', NULL, '', '', '',
   0, 0, 0, 236.00),
  (3, 18, 8, 103, '2018-06-17', 1, 32, 'Other Series', 'Kochi', '', '', '', NULL, '', '', '',
   0, 0, 0, 105.00);

INSERT INTO TransSalesDetails VALUES
  (1, 1, 200, 200, 3, 600, 0, 0, 0, 0, 600, 18, 108, 708),
  (1, 3, 50, 50, 2, 100, 10, 10, 0, 0, 90, 18, 16.20, 106.20),
  (1, 2, 60, 60, 15, 900, 0, 0, 2, 18, 882, 5, 44.10, 926.10),
  (2, 1, 200, 200, 1, 200, 0, 0, 0, 0, 200, 18, 36, 236),
  (3, 2, 50, 50, 2, 100, 0, 0, 0, 0, 100, 5, 5, 105),
  (3, 1, 200, 200, NULL, 200, 0, 0, 0, 0, 200, 18, 36, 236);
