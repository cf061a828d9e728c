CREATE TABLE Customers (
    CustomerID nchar(5) NOT NULL PRIMARY KEY,
    CompanyName nvarchar(40) NOT NULL,
    ContactName nvarchar(30),
    City nvarchar(15),
    Country nvarchar(15),
    Phone nvarchar(24)
);
INSERT INTO Customers (CustomerID, CompanyName, ContactName, City, Country, Phone) VALUES
    ('BLUEH', 'Blue Heron Books', 'Ada Moreau', 'Lyon', 'France', '04 72 10 20 30'),
    ('CEDAR', 'Cedar Lane Traders', 'Tomas Lind', 'Uppsala', 'Sweden', '018-55 12 34'),
    ('QUILL', 'Quill and Ink', 'Nora Hale', 'Leeds', 'UK', NULL);
