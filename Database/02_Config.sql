-- Config tables AutoBatiz's login and company choice read (UserAccess.FormLogin, SalMali.FormSelcetCompany), with their seed rows.
CREATE TABLE Company (
    GCompanyID uniqueidentifier NOT NULL PRIMARY KEY,
    CompanyID int NOT NULL,
    CompanyName nvarchar(100) NOT NULL,
    DataBaseName nvarchar(100) NOT NULL,
    CompTel nvarchar(50) NULL,
    CompFax nvarchar(50) NULL,
    CompStaf nvarchar(100) NULL,
    CompAdress nvarchar(250) NULL,
    SystemType int NOT NULL,
    UpdateVersion int NOT NULL
);
GO
CREATE TABLE FinancialYear (
    GYearID uniqueidentifier NOT NULL PRIMARY KEY,
    GCompanyID uniqueidentifier NOT NULL,
    yyear int NOT NULL,
    FromDate nvarchar(10) NOT NULL,
    ToDate nvarchar(10) NOT NULL
);
GO
CREATE TABLE TUA_UserCompany (
    GUserCompanyID uniqueidentifier NOT NULL PRIMARY KEY,
    uID nvarchar(50) NOT NULL,
    GCompanyID uniqueidentifier NOT NULL
);
GO
-- The admin user (login admin / admin); GuCode is the admin's GUserID in the secretariat tables.
INSERT INTO TUA_User (GuCode, uID, uPW, uName, uTitle, LanguageID)
VALUES ('6F1C2A3E-8B0D-4C57-9E21-3A5B7C9D1E00', 'admin', 'admin', 'admin', N'مدیر سیستم', 1);
GO
INSERT INTO Company (GCompanyID, CompanyID, CompanyName, DataBaseName, CompTel, CompFax, CompStaf, CompAdress, SystemType, UpdateVersion)
VALUES ('6F1C2A3E-8B0D-4C57-9E21-3A5B7C9D1E01', 1, N'شرکت نمونه', 'Jalnovo_Config', '021-88000000', '021-88000001', N'مدیر عامل', N'تهران', 1, 1000);
GO
INSERT INTO FinancialYear (GYearID, GCompanyID, yyear, FromDate, ToDate)
VALUES ('6F1C2A3E-8B0D-4C57-9E21-3A5B7C9D1E02', '6F1C2A3E-8B0D-4C57-9E21-3A5B7C9D1E01', 1405, '1405/01/01', '1405/12/29');
GO
INSERT INTO TUA_UserCompany (GUserCompanyID, uID, GCompanyID)
VALUES ('6F1C2A3E-8B0D-4C57-9E21-3A5B7C9D1E03', 'admin', '6F1C2A3E-8B0D-4C57-9E21-3A5B7C9D1E01');
GO
