-- The query builder's report log and the rows its screens and the custom forms start from: the base tables offered
-- with their titles and joins, the tables a searchable list reads, a fixed list and a searchable list of employees.
CREATE TABLE ReportLog (GReportLogID uniqueidentifier NOT NULL PRIMARY KEY, SendType nvarchar(10) NOT NULL, SendTo nvarchar(200) NULL, Subject nvarchar(200) NULL,
    Result nvarchar(10) NOT NULL, LogDate datetime NOT NULL, Message nvarchar(1000) NULL, GuCode uniqueidentifier NULL);
GO
INSERT INTO P20_BaseView (Name, Title) VALUES ('TBLEMPLOY', N'پرسنل');
INSERT INTO P20_BaseView (Name, Title) VALUES ('STRUCTURES', N'چارت سازمانی');
INSERT INTO P20_BaseView (Name, Title) VALUES ('STRUCTURETOPERSON', N'سمت پرسنل');
INSERT INTO P20_BaseView (Name, Title) VALUES ('LETTERS', N'نامه ها');
INSERT INTO P20_BaseView (Name, Title) VALUES ('ERJAH', N'ارجاعات');
INSERT INTO p20_Relation (BaseTable, BaseColumn, RefTable, RefColumn) VALUES ('StructureToPerson', 'GPersonID', 'tblEmploy', 'GempID');
INSERT INTO p20_Relation (BaseTable, BaseColumn, RefTable, RefColumn) VALUES ('StructureToPerson', 'GStructureID', 'Structures', 'GstID');
GO
INSERT INTO SecCustomTables (GTableID, TableName, TableDesc) VALUES ('7A5E0000-0000-4000-8000-000000000061', 'tblEmploy', N'پرسنل');
INSERT INTO SecCustomTables (GTableID, TableName, TableDesc) VALUES ('7A5E0000-0000-4000-8000-000000000062', 'Structures', N'چارت سازمانی');
INSERT INTO SecCustomFormsListMaster (GSecCustomFormsListMasterID, ListName, ListKind, LovTableName, LovFieldValue, LovFieldDisplay)
VALUES ('7A5E0000-0000-4000-8000-000000000071', N'پرسنل', 2, 'tblEmploy', 'GempID', 'empName');
INSERT INTO SecCustomFormsListMaster (GSecCustomFormsListMasterID, ListName, ListKind) VALUES ('7A5E0000-0000-4000-8000-000000000072', N'اولویت', 1);
INSERT INTO SecCustomFormsList (GListID, GSecCustomFormsListMasterID, ListValue, ListDisplay) VALUES ('7A5E0000-0000-4000-8000-000000000073', '7A5E0000-0000-4000-8000-000000000072', '1', N'عادی');
INSERT INTO SecCustomFormsList (GListID, GSecCustomFormsListMasterID, ListValue, ListDisplay) VALUES ('7A5E0000-0000-4000-8000-000000000074', '7A5E0000-0000-4000-8000-000000000072', '2', N'فوری');
GO
