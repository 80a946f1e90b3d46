-- Secretariat's tables and views (SecretariatDAL, SecretariatBLL, FormsPropertiesBLL, CGlobalValue), in their final form after FixTables,
-- and the seed rows a first login needs: the admin user's employee, position and manager, and one settings row.
-- TUA_User (01_QueryBuilder.sql) gets the columns the users' pages and the access checks read.
ALTER TABLE TUA_User ADD uActive bit NULL DEFAULT (1);
GO
ALTER TABLE TUA_User ADD isAdmin bit NULL DEFAULT (0);
GO
ALTER TABLE TUA_User ADD PerSheet nvarchar(100) NULL;
GO
CREATE TABLE tblEmploy (GempID uniqueidentifier NOT NULL PRIMARY KEY, empCode nvarchar(20) NULL, empName nvarchar(50) NULL, empFamily nvarchar(50) NULL, empFather nvarchar(50) NULL);
GO
CREATE TABLE tblCustomer (GCustomerID uniqueidentifier NOT NULL PRIMARY KEY, CustNo nvarchar(20) NULL, CustName nvarchar(100) NULL, Phone nvarchar(50) NULL, Address nvarchar(250) NULL);
GO
CREATE VIEW View_CustomerEmploy AS
SELECT GCustomerID, CustNo, CustName, 1 AS type FROM tblCustomer
UNION ALL
SELECT GempID, empCode, empName + ' ' + empFamily, 2 FROM tblEmploy;
GO
CREATE TABLE Structures (GstID uniqueidentifier NOT NULL PRIMARY KEY, stCode nvarchar(20) NULL, stName nvarchar(100) NOT NULL, GstParentID uniqueidentifier NULL, CanArchive bit NULL, CanErjahSameLevel bit NULL);
GO
CREATE TABLE StructureToPerson (StructureToPersonID uniqueidentifier NOT NULL PRIMARY KEY, GStructureID uniqueidentifier NOT NULL, GPersonID uniqueidentifier NOT NULL, IsActive bit NOT NULL,
    CreatedDate nvarchar(10) NULL, CreatedBy nvarchar(10) NULL, LastUpdatedDate nvarchar(10) NULL, LastUpdatedBy nvarchar(10) NULL);
GO
CREATE TABLE EmployToUser (GId uniqueidentifier NOT NULL PRIMARY KEY, GuCode uniqueidentifier NOT NULL, GempID uniqueidentifier NOT NULL);
GO
CREATE TABLE UserKartabl (GPersKarID uniqueidentifier NOT NULL PRIMARY KEY, GCompanyID uniqueidentifier NULL, GUserID uniqueidentifier NOT NULL, GPersonID uniqueidentifier NOT NULL);
GO
CREATE TABLE TUA_UserButtonAccess (GuCode uniqueidentifier NOT NULL, FormCode nvarchar(10) NOT NULL, BtnAccess nvarchar(100) NOT NULL);
GO
CREATE TABLE Subject (GsID uniqueidentifier NOT NULL PRIMARY KEY, GsParentID uniqueidentifier NULL, sCode nvarchar(30) NOT NULL, sName nvarchar(100) NOT NULL);
GO
CREATE TABLE Letters (GLetterID uniqueidentifier NOT NULL PRIMARY KEY, LetterYear int NULL, LetterNo int NULL, CLetterNo nvarchar(50) NULL, LetterKind int NULL,
    GSenderID uniqueidentifier NULL, GSenderSematID uniqueidentifier NULL, GReceiverID uniqueidentifier NULL, GReceiverSematID uniqueidentifier NULL, GSendRecID uniqueidentifier NULL,
    Emergence nvarchar(1) NULL, DabirDate datetime NULL, LetterDate datetime NULL, ResponseExpire datetime NULL, SenderNo nvarchar(50) NULL, Checkideh nvarchar(1000) NULL,
    Category nvarchar(1) NULL, GCategoryID uniqueidentifier NULL, GSubjectID uniqueidentifier NULL, GKelaseID uniqueidentifier NULL, GDocumentID uniqueidentifier NULL,
    DocumentDesc nvarchar(150) NULL, LetterStatus nvarchar(1) NULL, SenderName nvarchar(50) NULL, Keywords nvarchar(500) NULL, MemberNo nvarchar(50) NULL, GCompanyID uniqueidentifier NULL);
GO
CREATE TABLE Settings (GSettingsID uniqueidentifier NOT NULL PRIMARY KEY, DabirName nvarchar(100) NULL, DabirCode nvarchar(20) NULL, FirstInLetterNo int NULL, FirstOutLetterNo int NULL,
    GDefaultSenderSematID uniqueidentifier NULL, GDefaultReceiverSematID uniqueidentifier NULL, Ghaleb nvarchar(100) NULL, NextLetterNo nvarchar(10) NULL, Seperate nvarchar(1) NULL, AccYear int NULL);
GO
CREATE TABLE GenerateLetterNo (GGenerateLetterNoID uniqueidentifier NOT NULL PRIMARY KEY, GSettingsID uniqueidentifier NOT NULL, FieldName nvarchar(20) NOT NULL, FieldOrder int NOT NULL);
GO
CREATE TABLE SecCanRecive (GSecCanReciveID uniqueidentifier NOT NULL PRIMARY KEY, GSettingsID uniqueidentifier NOT NULL, GempID uniqueidentifier NULL);
GO
CREATE TABLE SecCanSend (GSecCanSendID uniqueidentifier NOT NULL PRIMARY KEY, GSettingsID uniqueidentifier NOT NULL, GempID uniqueidentifier NULL);
GO
CREATE TABLE Template (GTemplateID uniqueidentifier NOT NULL PRIMARY KEY, TemplateName nvarchar(50) NULL, TemplateDoc varbinary(max) NULL, FileName nvarchar(50) NULL,
    Girande1 nvarchar(100) NULL, Girande2 nvarchar(100) NULL, Subject nvarchar(100) NULL);
GO
CREATE TABLE MainPage (GMainPageID uniqueidentifier NOT NULL PRIMARY KEY, GParentID uniqueidentifier NULL, MainPageCode nvarchar(50) NULL, MainPageTitle nvarchar(100) NULL,
    GuCode uniqueidentifier NULL, ItemKind int NULL, GPersonID uniqueidentifier NULL, GStructureID uniqueidentifier NULL);
GO
CREATE TABLE MessageGroupMaster (GMessageGroupID uniqueidentifier NOT NULL PRIMARY KEY, MessageGroupTitle nvarchar(100) NOT NULL, GUserID uniqueidentifier NOT NULL);
GO
CREATE TABLE MessageGroupDetail (GMessageGroupDetailID uniqueidentifier NOT NULL PRIMARY KEY, GMessageGroupID uniqueidentifier NOT NULL, GUserID uniqueidentifier NOT NULL);
GO
CREATE TABLE SmsLog (GSmsLogID uniqueidentifier NOT NULL PRIMARY KEY, Mobile nvarchar(20) NULL, SmsText nvarchar(500) NULL, SendDate datetime NULL, SendStatus nvarchar(50) NULL);
GO
CREATE TABLE SecCustomFieldType (FieldTypeCode int NOT NULL PRIMARY KEY, FieldTypeName nvarchar(50) NOT NULL, GFieldTypeCode uniqueidentifier NOT NULL, GCompanyID uniqueidentifier NULL);
GO
CREATE TABLE SecCustomFormsDetail (GFieldsID uniqueidentifier NOT NULL PRIMARY KEY, GFormID uniqueidentifier NOT NULL, FieldName nvarchar(50) NOT NULL, FieldCaption nvarchar(50) NULL,
    FieldTypeCode int NOT NULL, FieldSize int NULL, FieldSizeDecimal int NULL, GSecCustomFormsListMasterID uniqueidentifier NULL, DependFieldName nvarchar(50) NULL, GCompanyID uniqueidentifier NULL,
    GParentFieldsID uniqueidentifier NULL, Command nvarchar(max) NULL, DependFieldType int NULL, FieldOrder int NULL, CtrlSize nvarchar(50) NULL, CtrlLocation nvarchar(50) NULL,
    lblSize nvarchar(50) NULL, lblLocation nvarchar(50) NULL, btnSize nvarchar(50) NULL, btnLocation nvarchar(50) NULL, frmSize nvarchar(50) NULL, IsVisible bit NULL, IsEnabled bit NULL);
GO
CREATE TABLE SecCustomViews (SecCustomViewsID uniqueidentifier NOT NULL PRIMARY KEY, GFieldsID uniqueidentifier NOT NULL, GActivityID uniqueidentifier NOT NULL, IsVisible bit NOT NULL, IsEnabled bit NOT NULL,
    GCompanyID uniqueidentifier NULL, CreatedBy uniqueidentifier NULL, CreatedDate nvarchar(10) NULL, CtrlSize nvarchar(50) NULL, CtrlLocation nvarchar(50) NULL, lblSize nvarchar(50) NULL,
    lblLocation nvarchar(50) NULL, frmSize nvarchar(50) NULL);
GO
CREATE TABLE SecCustomFormsListMaster (GSecCustomFormsListMasterID uniqueidentifier NOT NULL PRIMARY KEY, ListName nvarchar(50) NULL, ListKind int NOT NULL, LovTableName nvarchar(50) NULL,
    LovFieldValue nvarchar(50) NULL, LovFieldDisplay nvarchar(50) NULL, LovSelectQuery nvarchar(2000) NULL, GCompanyID uniqueidentifier NULL);
GO
CREATE TABLE SecCustomFormsList (GListID uniqueidentifier NOT NULL PRIMARY KEY, GSecCustomFormsListMasterID uniqueidentifier NOT NULL, ListValue nvarchar(50) NULL, ListDisplay nvarchar(100) NULL, GCompanyID uniqueidentifier NULL);
GO
CREATE TABLE SecCustomTables (GTableID uniqueidentifier NOT NULL PRIMARY KEY, TableName nvarchar(100) NOT NULL, TableDesc nvarchar(100) NULL);
GO
CREATE TABLE SecCustomFormToUser (GFormToUserID uniqueidentifier NOT NULL PRIMARY KEY, GFormID uniqueidentifier NOT NULL, GUserID uniqueidentifier NOT NULL, CreatedBy nvarchar(50) NOT NULL,
    CreatedDate nvarchar(10) NOT NULL, LastUpdatedBy nvarchar(50) NOT NULL, LastUpdatedDate nvarchar(10) NOT NULL);
GO
CREATE TABLE FormPropertyTemplates (TemplateID uniqueidentifier NOT NULL PRIMARY KEY, TemplateName nvarchar(100) NULL, NameSpaceName nvarchar(100) NOT NULL, FormName nvarchar(100) NOT NULL,
    GuCode uniqueidentifier NOT NULL, IsDefault bit NOT NULL);
GO
CREATE TABLE FormGridExProperties (TemplateID uniqueidentifier NOT NULL, GuCode uniqueidentifier NULL, NameSpaceName nvarchar(100) NULL, FormName nvarchar(100) NULL, GridExName nvarchar(100) NOT NULL,
    ColumnName nvarchar(100) NULL, ColumnText nvarchar(100) NULL, ColumnWidth int NULL, ColumnVisible bit NULL, ColumnPosition int NULL);
GO
INSERT INTO SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) VALUES (1, N'متن يک سطري', 'AEAF521D-1E31-4D1C-B220-0E31A7E9B003');
INSERT INTO SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) VALUES (2, N'عدد صحيح', '0FFAC888-ED70-4B72-B81E-04017F8DEC23');
INSERT INTO SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) VALUES (3, N'متن چند سطري', '1C87BF0B-1F33-47E1-AF21-3E4024E23BFB');
INSERT INTO SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) VALUES (4, N'عدد اعشاري', 'DE8D045B-4C26-4CDB-B08E-4B5EAFA480C2');
INSERT INTO SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) VALUES (5, N'تاريخ', '08C2B27A-1E36-4E66-99B1-F2E1868EDB4A');
INSERT INTO SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) VALUES (6, N'ساعت', 'BFF91C92-740A-40E7-8954-6A3F1FF4F688');
INSERT INTO SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) VALUES (7, N'انتخابي از ليست', 'D8F1A34F-2004-4DD7-8F1A-FA42CF66756C');
INSERT INTO SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) VALUES (8, N'فيلد وابسته', '6A6760D2-C536-4250-A2A6-49981C8BAC5F');
INSERT INTO SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) VALUES (9, N'چک باکسی', 'C5364250-A2A6-C536-4250-1A6760D2AC5F');
INSERT INTO SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) VALUES (10, N'شمارنده فرم', 'C5364250-C2A6-C536-4250-1A6760D2AC5F');
INSERT INTO SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) VALUES (11, N'تاریخ ثبت فرم', 'A1234251-A2A6-C521-4240-1A6760D2AC5F');
INSERT INTO SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) VALUES (12, N'ساعت ثبت فرم', 'B3244260-B1A6-C521-4230-1A6681D2AC5F');
GO
-- The admin user's employee holds the secretariat position; the manager holds its parent position.
INSERT INTO tblEmploy (GempID, empCode, empName, empFamily, empFather) VALUES ('7A5E0000-0000-4000-8000-000000000001', '1', N'مدیر', N'سیستم', N'-');
INSERT INTO tblEmploy (GempID, empCode, empName, empFamily, empFather) VALUES ('7A5E0000-0000-4000-8000-000000000002', '2', N'مدیر', N'عامل', N'-');
INSERT INTO Structures (GstID, stCode, stName, GstParentID) VALUES ('7A5E0000-0000-4000-8000-000000000011', '1', N'مدیریت', NULL);
INSERT INTO Structures (GstID, stCode, stName, GstParentID) VALUES ('7A5E0000-0000-4000-8000-000000000012', '101', N'دبیرخانه', '7A5E0000-0000-4000-8000-000000000011');
INSERT INTO StructureToPerson (StructureToPersonID, GStructureID, GPersonID, IsActive) VALUES ('7A5E0000-0000-4000-8000-000000000021', '7A5E0000-0000-4000-8000-000000000012', '7A5E0000-0000-4000-8000-000000000001', 1);
INSERT INTO StructureToPerson (StructureToPersonID, GStructureID, GPersonID, IsActive) VALUES ('7A5E0000-0000-4000-8000-000000000022', '7A5E0000-0000-4000-8000-000000000011', '7A5E0000-0000-4000-8000-000000000002', 1);
INSERT INTO EmployToUser (GId, GuCode, GempID) VALUES ('7A5E0000-0000-4000-8000-000000000031', '6F1C2A3E-8B0D-4C57-9E21-3A5B7C9D1E00', '7A5E0000-0000-4000-8000-000000000001');
UPDATE TUA_User SET isAdmin = 1, PerSheet = '1111111111111' WHERE GuCode = '6F1C2A3E-8B0D-4C57-9E21-3A5B7C9D1E00';
GO
INSERT INTO Settings (GSettingsID, DabirName, DabirCode, FirstInLetterNo, FirstOutLetterNo, GDefaultSenderSematID, GDefaultReceiverSematID, Ghaleb, NextLetterNo, Seperate, AccYear)
VALUES ('7A5E0000-0000-4000-8000-000000000041', N'دبیرخانه مرکزی', '1', 1, 1, '7A5E0000-0000-4000-8000-000000000012', '7A5E0000-0000-4000-8000-000000000012', '^Year/^Serial', '0', '/', 1405);
INSERT INTO GenerateLetterNo (GGenerateLetterNoID, GSettingsID, FieldName, FieldOrder) VALUES ('7A5E0000-0000-4000-8000-000000000042', '7A5E0000-0000-4000-8000-000000000041', '^Year', 1);
INSERT INTO GenerateLetterNo (GGenerateLetterNoID, GSettingsID, FieldName, FieldOrder) VALUES ('7A5E0000-0000-4000-8000-000000000043', '7A5E0000-0000-4000-8000-000000000041', '^Serial', 2);
INSERT INTO SecCanRecive (GSecCanReciveID, GSettingsID, GempID) VALUES ('7A5E0000-0000-4000-8000-000000000044', '7A5E0000-0000-4000-8000-000000000041', '7A5E0000-0000-4000-8000-000000000001');
INSERT INTO SecCanSend (GSecCanSendID, GSettingsID, GempID) VALUES ('7A5E0000-0000-4000-8000-000000000045', '7A5E0000-0000-4000-8000-000000000041', '7A5E0000-0000-4000-8000-000000000001');
GO
