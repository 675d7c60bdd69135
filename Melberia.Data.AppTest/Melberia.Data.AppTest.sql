CREATE TABLE IF NOT EXISTS Customers (CustomerID TEXT NOT NULL PRIMARY KEY, CompanyName TEXT, ContactName TEXT,
    ContactTitle TEXT, Address TEXT, City TEXT, Region TEXT, PostalCode TEXT, Country TEXT, Phone TEXT, Fax TEXT);
CREATE TABLE IF NOT EXISTS CustomerDemographics (CustomerTypeID TEXT NOT NULL PRIMARY KEY, CustomerDesc TEXT);
CREATE TABLE IF NOT EXISTS CustomerCustomerDemo (CustomerID TEXT NOT NULL, CustomerTypeID TEXT NOT NULL,
    PRIMARY KEY (CustomerID, CustomerTypeID));
