-- Tables that the first commit's own SQL reads and writes (query builder, report generator,
-- custom forms, referrals, workflow instances, users). Run in name order by the SQL Server
-- stand-in when it first creates a database.

CREATE TABLE TUA_User (
    GuCode uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (newid()),
    uCode int IDENTITY(1,1),
    uID nvarchar(50) NOT NULL,
    uPW nvarchar(50) NULL,
    uName nvarchar(100) NULL,
    uTitle nvarchar(100) NULL,
    LanguageID int NULL DEFAULT (1),
    HasLetter bit NULL DEFAULT (0),
    HasMessage bit NULL DEFAULT (0)
);

CREATE TABLE WorkFlowInstances (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    InstanceID uniqueidentifier NOT NULL,
    Status nvarchar(50) NULL,
    LastUpdate nvarchar(50) NULL,
    PersonID int NULL,
    Instance varbinary(max) NULL
);

CREATE TABLE Erjah (
    GErjahID uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (newid()),
    ErjahNo int NOT NULL,
    ErjahDate datetime NOT NULL DEFAULT (getdate()),
    Emergence tinyint NOT NULL,
    ExpireDate datetime NULL,
    ErjahDesc nvarchar(1000) NULL,
    ErjahStatus tinyint NULL,
    ErjahViewStatus bit NULL,
    ErjahEghdamStatus tinyint NULL,
    ErjahViewDate datetime NULL,
    ErjahKind tinyint NULL,
    GCompanyID uniqueidentifier NULL,
    OperKind int NULL,
    GFormID uniqueidentifier NULL,
    GLetterID uniqueidentifier NULL,
    IndicatorNo nvarchar(50) NULL,
    GMainPageID uniqueidentifier NULL,
    GReceiverID uniqueidentifier NULL,
    GSenderID uniqueidentifier NULL,
    BMName uniqueidentifier NULL,
    WfInstanceId uniqueidentifier NULL,
    GActivityID uniqueidentifier NULL
);

CREATE TABLE SecCustomForms (
    FormID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FormName nvarchar(50) NOT NULL,
    FormCode nvarchar(5) NOT NULL,
    FormDescription nvarchar(500) NOT NULL,
    TableName nvarchar(50) NOT NULL,
    CreatedBy nvarchar(50) NOT NULL,
    CreatedDate nchar(10) NOT NULL,
    LastUpdatedBy nvarchar(50) NOT NULL,
    LastUpdatedDate nchar(10) NOT NULL,
    GFormID uniqueidentifier NOT NULL UNIQUE DEFAULT (newid()),
    GCompanyID uniqueidentifier NULL,
    FormType int NULL,
    NameSpaceName nvarchar(50) NULL,
    ClassName nvarchar(50) NULL,
    DllName nvarchar(100) NULL,
    WebFormName nvarchar(50) NULL,
    ProcessName nvarchar(500) NULL,
    ProcessFile varbinary(max) NULL,
    SelectQuery nvarchar(4000) NULL,
    SelectQueryType nvarchar(50) NULL
);

CREATE TABLE RepGenGroup (
    RepGenGroupID int IDENTITY(1,1),
    GRepGenGroupID uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (newid()),
    RepGenGroupName nvarchar(100) NOT NULL
);

CREATE TABLE RepGenReports (
    RepGenReportsId int IDENTITY(1,1),
    GRepGenReportsId uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (newid()),
    ReportName nvarchar(200) NOT NULL,
    ReportDesc nvarchar(1000) NULL,
    ReportKindCode int NOT NULL DEFAULT (1),
    ReportQuery nvarchar(max) NULL,
    ChartName nvarchar(200) NULL,
    ChartDesc nvarchar(1000) NULL,
    GaugeName nvarchar(200) NULL,
    GaugeDesc nvarchar(1000) NULL,
    GRepGenGroupID uniqueidentifier NOT NULL REFERENCES RepGenGroup (GRepGenGroupID),
    CreatedBy nvarchar(50) NULL,
    CreatedDate nvarchar(10) NULL,
    ReportFileDoc varbinary(max) NULL
);

CREATE TABLE RepGenReportParam (
    RepGenReportParamId int IDENTITY(1,1),
    GRepGenReportParamId uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (newid()),
    GRepGenReportsId uniqueidentifier NOT NULL REFERENCES RepGenReports (GRepGenReportsId),
    ParamName nvarchar(100) NOT NULL,
    ParamType int NOT NULL DEFAULT (0),
    OperatorType int NOT NULL DEFAULT (0)
);

CREATE TABLE RepGenReportsToUser (
    RepGenReportsToUserID uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (newid()),
    GRepGenReportsId uniqueidentifier NOT NULL REFERENCES RepGenReports (GRepGenReportsId),
    GuCode uniqueidentifier NOT NULL REFERENCES TUA_User (GuCode)
);

CREATE TABLE ReportGeneratorViews (
    ReportGeneratorViewsID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    RepGenGroupID int NOT NULL,
    ReportGeneratorViewsName nvarchar(128) NOT NULL,
    ReportGeneratorViewsTitle nvarchar(200) NULL
);

CREATE TABLE P20_BaseView (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(256) NOT NULL UNIQUE,
    Title nvarchar(200) NOT NULL
);

CREATE TABLE p20_Relation (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BaseTable nvarchar(256) NOT NULL,
    BaseColumn nvarchar(128) NOT NULL,
    RefTable nvarchar(256) NOT NULL,
    RefColumn nvarchar(128) NOT NULL
);

CREATE TABLE p20_saveView (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Title nvarchar(200) NULL,
    Query nvarchar(max) NOT NULL
);
