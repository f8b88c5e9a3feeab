-- The part of the Northwind sample database that PopDataService reads.
CREATE TABLE Customers (CustomerID nchar(5) NOT NULL PRIMARY KEY, CompanyName nvarchar(40) NOT NULL);
CREATE TABLE Products (ProductID int NOT NULL PRIMARY KEY, ProductName nvarchar(40) NOT NULL);
CREATE TABLE Employees (EmployeeID int NOT NULL PRIMARY KEY, LastName nvarchar(20) NOT NULL, FirstName nvarchar(10) NOT NULL);

INSERT INTO Customers (CustomerID, CompanyName) VALUES
  ('ALFKI', 'Alfreds Futterkiste'),
  ('ANATR', 'Ana Trujillo Emparedados y helados'),
  ('ANTON', 'Antonio Moreno Taquería'),
  ('AROUT', 'Around the Horn'),
  ('BERGS', 'Berglunds snabbköp'),
  ('BLAUS', 'Blauer See Delikatessen');

INSERT INTO Products (ProductID, ProductName) VALUES
  (1, 'Chai'),
  (2, 'Chang'),
  (3, 'Aniseed Syrup'),
  (4, 'Chef Anton''s Cajun Seasoning'),
  (5, 'Chef Anton''s Gumbo Mix'),
  (6, 'Grandma''s Boysenberry Spread'),
  (7, 'Uncle Bob''s Organic Dried Pears'),
  (8, 'Northwoods Cranberry Sauce'),
  (9, 'Mishi Kobe Niku'),
  (10, 'Ikura'),
  (11, 'Queso Cabrales'),
  (12, 'Queso Manchego La Pastora');

INSERT INTO Employees (EmployeeID, LastName, FirstName) VALUES
  (1, 'Davolio', 'Nancy'),
  (2, 'Fuller', 'Andrew'),
  (3, 'Leverling', 'Janet'),
  (4, 'Peacock', 'Margaret'),
  (5, 'Buchanan', 'Steven');
