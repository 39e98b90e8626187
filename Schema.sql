-- The tables that the program's own SQL names, in T-SQL.

-- The dashboard: lot movements, the subinventories that count, and each lot's firm.
CREATE TABLE tblFifoCost (
    Id int IDENTITY(1,1) PRIMARY KEY,
    Segment1 nvarchar(20) NOT NULL,
    Segment3 nvarchar(50) NOT NULL,
    Subinv nvarchar(20) NOT NULL,
    Quantity decimal(18, 4) NOT NULL,
    Balance decimal(18, 4) NOT NULL,
    Description nvarchar(200) NOT NULL,
    DateAdded datetime NOT NULL
);
CREATE TABLE tblShare (
    DRCODE nvarchar(20) PRIMARY KEY
);
CREATE TABLE tblInventory (
    BatchN nvarchar(50) NOT NULL,
    Firmcode nvarchar(20) NOT NULL
);

-- RecordsForm: the supplier list.
CREATE TABLE tblSupplier (
    Kd_Supl int IDENTITY(1,1) PRIMARY KEY,
    Des_Supl nvarchar(100) NOT NULL
);

-- The attendance terminal: the staff, by registry number.
CREATE TABLE Personel (
    SicilNo nvarchar(20) PRIMARY KEY,
    Name nvarchar(50) NOT NULL,
    SurName nvarchar(50) NOT NULL,
    UserType int NOT NULL
);

-- Each day's attendance is a table named by the terminal's short date, which the program reads
-- and writes but never makes. Its shape, for the day 12/14/2026:
-- CREATE TABLE [12/14/2026] (
--     sId int IDENTITY(1,1) PRIMARY KEY,
--     SicilNo nvarchar(20) NOT NULL,
--     FirstIN nvarchar(20) NOT NULL,
--     LastOUT nvarchar(50) NOT NULL
-- );
