/*
 * Migrates a SQL Server database from int-keyed links to uniqueidentifier keys, and adds the
 * tables, views, procedures, triggers and functions that depend on them. SetNewDataChange calls
 * the private steps in a fixed order. Each step sends its statements one by one through
 * ExecuteCommand on the one SqlConnection made by the constructor. ExecuteCommand turns any
 * exception into a false result, so a failing statement, such as a CREATE of an existing object,
 * is skipped and the run goes on. For that reason many objects are first created, often as
 * placeholders, and then altered. Alter_Tables copies old int links into GUID columns before
 * Alter_Letters and Alter_Erjah drop them.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Secretariat
{
    public class FixTables
    {
        /// <summary>
        /// The one connection that every statement runs on. ExecuteCommand opens it before each
        /// statement and closes it again afterwards, so no transaction or open session spans two
        /// statements.
        /// </summary>
        SqlConnection SqlCon ;
        /// <summary>
        /// Only builds the connection object. Nothing is opened or sent to the server until
        /// SetNewDataChange runs its first statement through ExecuteCommand.
        /// </summary>
        public FixTables(string SqlConnectionString)
        {
            SqlCon = new SqlConnection(SqlConnectionString);
        }

        /// <summary>
        /// Runs the migration steps once, in this order, and reports nothing back, because failures
        /// inside a step are swallowed statement by statement. The order carries dependencies.
        /// Alter_Tables fills the GUID columns before Alter_Letters and Alter_Erjah drop the int
        /// columns they came from. Alter_OtherSendRecLetter creates View_OtherSendRecLetter before
        /// ALTER_View_OtherSendRecLetter redefines it. CreateTableEmployToUser runs before
        /// Alter_Erjah installs the trigger that reads EmployToUser.
        /// </summary>
        public void SetNewDataChange()
        {
            // Goes first. It adds the GUID columns and fills them from the int links while those
            // int columns still exist; the later steps drop them.
            Alter_Tables();
            // Creates the lookup views. Several of them select columns that Alter_Tables has just
            // added, such as Structures.GstParentID, CanArchive and GCustID in View_Structures.
            Create_View();
            // Moves MessageAttachedFiles from the int MessageID to a GMessageID copied from
            // Messages, then moves its primary key.
            MessageAttachedFiles();
            // The view it defines selects MessageRecs.GUserID, isRead and ReadDateTime, which
            // exist only after Alter_Tables has run.
            Alter_View_Message();
            // Rewrites the insert procedures so that they generate GUID keys. Several of them omit
            // old int columns that Alter_Tables made nullable.
            Alter_Procedure();
            Fill_Tables();
            // Drops the int link columns of Letters, so it must run after Alter_Tables has copied
            // them into the GUID columns. Once dropped, those values are gone.
            Alter_Letters();
            // Creates View_OtherSendRecLetter with a person-and-structure join only.
            // ALTER_View_OtherSendRecLetter, further down this list, replaces that definition.
            Alter_OtherSendRecLetter();
            // Custom-form tables, procedures and views. Its ADD of LovSelectQuery meets the column
            // that Alter_Tables already created with a different width.
            Alter_SecCustomForms();
            Alter_StructureKartabl();
            Alter_AttachedFiles();
            Alter_Answer();
            // Installs usp_Schedule and the two calendar conversion functions it calls.
            Alter_Session();
            ALTER_View_OtherSendRecLetter();
            Template();
            // Installs the triggers that raise TUA_User.HasMessage and HasLetter. HasLetter is the
            // column Alter_Tables adds.
            CreateTriggerForAlarm_Web();
            CreateTableEmployToUser();
            // Switches SecCanSend and SecCanRecive from GstID to GempID. The next step rebuilds
            // their views on the new column.
            AlterTable_SecCanSendRecive();
            AlterView_SecCanSendRecive();
            Alter_Erjah();
            // Reseeds SendReceive, Subject and Kelase after moving their primary keys to the GUID
            // columns, so the fixed GUIDs it inserts are checked for uniqueness by the new keys.
            Insert_SendReceive_Subject_Kelase();
            // These three steps create request tables. Each CREATE fails and is skipped on a
            // rerun, but the ALTER of Desc that follows it still runs.
            Create_Vacation();
            Create_Mission();
            Create_Imprest();
            CreateUsersToForms();
            Create_EmailSetting();
        }

        /// <summary>
        /// Creates EmailSetting with a required Server name and an optional text Port of up to five
        /// characters, so a port number is stored as a string. There is no existence check, so on a
        /// rerun the CREATE fails and the existing table and its rows are left as they were.
        /// </summary>
        void Create_EmailSetting()
        {
            string Command = @"CREATE TABLE dbo.EmailSetting (
                                    [GID] [uniqueidentifier] PRIMARY KEY NOT NULL DEFAULT (newid()) ,
                                	[Server] [nvarchar](150) NOT NULL ,
                                	[Port] [nvarchar](5) NULL
            )";
            ExecuteCommand(Command);

        }

        /// <summary>
        /// Creates a link table with one row per GFormID and GuCode pair, keyed by its own
        /// generated GID. Nothing makes the pair unique, so the same form and user can be linked
        /// twice.
        /// </summary>
        void CreateUsersToForms()
        {
            string Command = @"CREATE TABLE dbo.UsersToForms (
                                    [GID] [uniqueidentifier] PRIMARY KEY NOT NULL DEFAULT (newid()) ,
                                	[GFormID] [uniqueidentifier] NOT NULL ,
                                	[GuCode] [uniqueidentifier] NOT NULL
            )";
            ExecuteCommand(Command);
        }

        /// <summary>
        /// Adds GMessageID and fills it from MessageID, then moves the primary key from the old key
        /// onto GAttachedFilesID. The old constraint has to be dropped before the new clustered key
        /// is added, because a table can hold only one primary key.
        /// </summary>
        void MessageAttachedFiles()
        {
            // Starts nullable so the column can be added to a table that already has rows. Those
            // rows get their values from the UPDATE that follows.
            string Command = "ALTER TABLE dbo.MessageAttachedFiles ADD GMessageID uniqueidentifier NULL";
            ExecuteCommand(Command);

            // A row whose MessageID matches no Messages row keeps GMessageID as NULL, because the
            // inner join skips it.
            Command = @"UPDATE MessageAttachedFiles SET GMessageID = dbo.Messages.GMessageID
FROM   MessageAttachedFiles INNER JOIN dbo.Messages ON dbo.MessageAttachedFiles.MessageID = dbo.Messages.MessageID";
            ExecuteCommand(Command);

            // Dropped right after the copy, so the int link cannot be recovered afterwards. On a
            // rerun the UPDATE above fails first, because MessageID no longer exists.
            Command = @"ALTER TABLE dbo.MessageAttachedFiles DROP COLUMN MessageID";
            ExecuteCommand(Command);
          
            Command = @"ALTER TABLE dbo.MessageAttachedFiles DROP CONSTRAINT PK_MessageAttachedFiles";
            ExecuteCommand(Command);

            // Fails, and is skipped, if GAttachedFilesID holds NULLs or repeated values, because a
            // primary key column must be non-null and unique. The table is then left without any
            // primary key, since the old one was already dropped.
            Command = @"ALTER TABLE dbo.MessageAttachedFiles ADD CONSTRAINT
	PK_MsgAttachedFiles PRIMARY KEY CLUSTERED 
	(
	GAttachedFilesID
	) WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]";
            ExecuteCommand(Command);

        }

        /// <summary>
        /// Moves the clustered primary key of SendReceive, Subject and Kelase from the old
        /// constraint onto their GUID columns, then inserts seed rows. Each table's DROP comes
        /// before its ADD because a table holds one primary key. The seed rows carry literal GUIDs,
        /// so a second run tries to insert the same keys. The new primary keys reject those
        /// duplicates, ExecuteCommand swallows the errors, and one copy of each row remains.
        /// </summary>
        void Insert_SendReceive_Subject_Kelase()
        {
            string Command = @"ALTER TABLE dbo.SendReceive DROP CONSTRAINT PK_SendReceive";
            ExecuteCommand(Command);
            // Fails if GsrID holds NULLs or duplicates. SendReceive then has no primary key until
            // this statement succeeds on a later run.
            Command = @"ALTER TABLE dbo.SendReceive ADD CONSTRAINT
	                            PK_SendReceive PRIMARY KEY CLUSTERED 
	                            (
	                            GsrID
	                            )";
            ExecuteCommand(Command);

            // SendReceive gets a single row. Only srName and GsrID are supplied, so other columns
            // take their defaults.
            Command = @"INSERT INTO [dbo].[SendReceive]
                              ([srName]
                              ,[GsrID])
                               VALUES
                              (N'ارجاع داخلی'
                              ,'11111111-1111-1111-1111-111111111111')";
            ExecuteCommand(Command);

            Command = @"ALTER TABLE dbo.Subject DROP CONSTRAINT PK_Subject";
            ExecuteCommand(Command);
            // Subject's key is swapped in the same way before its six seed rows go in, so their
            // GsID values are checked against each other and against existing rows.
            Command = @"ALTER TABLE dbo.Subject ADD CONSTRAINT
	                            PK_Subject PRIMARY KEY CLUSTERED 
	                            (
	                            GsID
	                            )";
            ExecuteCommand(Command);
            // The six Subject rows use sCode '002' to '007' and distinct GUID patterns. Each row
            // is a separate command, so one rejected row does not stop the others.
            Command = @"INSERT INTO [dbo].[Subject]
                          ([sName]
                          ,[sCode]
                          ,[GsID]
                          ,[GsParentID])
                           VALUES
                          (N'فیش حقوقی'
                          ,'002'
                          ,'11111111-1111-1111-1111-111111111111'
                          ,'00000000-0000-0000-0000-000000000000')";
            ExecuteCommand(Command);
            Command = @"INSERT INTO [dbo].[Subject]
                          ([sName]
                          ,[sCode]
                          ,[GsID]
                          ,[GsParentID])
                           VALUES
                          (N'احکام'
                          ,'003'
                          ,'22222222-2222-2222-2222-222222222222'
                          ,'00000000-0000-0000-0000-000000000000')";
            ExecuteCommand(Command);
            Command = @"INSERT INTO [dbo].[Subject]
                          ([sName]
                          ,[sCode]
                          ,[GsID]
                          ,[GsParentID])
                           VALUES
                          (N'درخواست مرخصی'
                          ,'004'
                          ,'33333333-3333-3333-3333-333333333333'
                          ,'00000000-0000-0000-0000-000000000000')";
            ExecuteCommand(Command);
            Command = @"INSERT INTO [dbo].[Subject]
                          ([sName]
                          ,[sCode]
                          ,[GsID]
                          ,[GsParentID])
                           VALUES
                          (N'درخواست ماموریت'
                          ,'005'
                          ,'44444444-4444-4444-4444-444444444444'
                          ,'00000000-0000-0000-0000-000000000000')";
            ExecuteCommand(Command);
            Command = @"INSERT INTO [dbo].[Subject]
                          ([sName]
                          ,[sCode]
                          ,[GsID]
                          ,[GsParentID])
                           VALUES
                          (N'درخواست مساعده'
                          ,'006'
                          ,'55555555-5555-5555-5555-555555555555'
                          ,'00000000-0000-0000-0000-000000000000')";
            ExecuteCommand(Command);
            Command = @"INSERT INTO [dbo].[Subject]
                          ([sName]
                          ,[sCode]
                          ,[GsID]
                          ,[GsParentID])
                           VALUES
                          (N'ساعات کارکرد'
                          ,'007'
                          ,'66666666-6666-6666-6666-666666666666'
                          ,'00000000-0000-0000-0000-000000000000')";
            ExecuteCommand(Command);


            Command = @"ALTER TABLE dbo.Kelase DROP CONSTRAINT PK_Kelase";
            ExecuteCommand(Command);
            Command = @"ALTER TABLE dbo.Kelase ADD CONSTRAINT
	                            PK_Kelase PRIMARY KEY CLUSTERED 
	                            (
	                            GkID
	                            )";
            ExecuteCommand(Command);
            // Kelase gets one row. Its GUID repeats the value of the SendReceive seed, which is
            // allowed because the two keys are in different tables.
            Command = @"INSERT INTO [dbo].[Kelase]
                        ([kCode]
                        ,[kName]
                        ,[GkID]
                        ,[GkParentID])
                          VALUES
                        ('002'
                        , N'بایگانی شخصی'
                        ,'11111111-1111-1111-1111-111111111111'
                        ,'00000000-0000-0000-0000-000000000000')";
            ExecuteCommand(Command);


        }

        /// <summary>
        /// Creates Imprest with a GID generated by NEWID() and a RequestDate that defaults to the
        /// time of insert. Price is an int, so amounts outside the 32-bit range cannot be stored.
        /// </summary>
        void Create_Imprest()
        {
            string Command = @"CREATE TABLE [dbo].[Imprest](
                               	[GID] [uniqueidentifier] NOT NULL PRIMARY KEY DEFAULT(NEWID()),
                               	[GempID] [uniqueidentifier] NULL,
                               	[Desc] [nvarchar](max) NULL,
                               	[ForGempID] [uniqueidentifier] NULL,
                               	[Price] [int] NULL,
                               	[RequestDate] [datetime] NULL DEFAULT (getdate())
                               )   ";
            ExecuteCommand(Command);

            // Narrows Desc from nvarchar(max) to nvarchar(10). On a fresh, empty table this
            // succeeds. If the CREATE failed because the table existed, any stored Desc longer
            // than ten characters makes this ALTER fail, and the column stays as it was.
            Command = "ALTER TABLE Imprest ALTER COLUMN [Desc] [nvarchar](10) NULL";
           ExecuteCommand(Command);
        }

        /// <summary>
        /// Creates Mission with a generated GID, a required GempID, date columns ten characters
        /// wide and time columns five characters wide. The CREATE fails on a rerun, but the ALTER
        /// below still runs, so Desc ends as nvarchar(10) either way. Converting existing nchar(10)
        /// values to nvarchar(10) cannot exceed the length, so that ALTER does not fail on size.
        /// </summary>
        void Create_Mission()
        {
            string Command = @"CREATE TABLE [dbo].[Mission](
                                	[GID] [uniqueidentifier] PRIMARY KEY NOT NULL DEFAULT (newid()) ,
                                	[GempID] [uniqueidentifier] NOT NULL ,
                                	[Subject] [nvarchar](50) NULL,
                                	[Desc] [nchar](10) NULL,
                                	[TimeMode] [tinyint] NULL,
                                	[fromDate] [nvarchar](10) NULL,
                                	[toDate] [nvarchar](10) NULL,
                                	[inDate] [nvarchar](10) NULL,
                                	[fromTime] [nvarchar](5) NULL,
                                	[endTime] [nvarchar](5) NULL,
	                                [days] [int] NULL,
	                                [times] [nvarchar](5) NULL,
                                    [RequestDate] [datetime] NULL DEFAULT (GETDATE())
                               )";
            ExecuteCommand(Command);

            Command = "ALTER TABLE Mission ALTER COLUMN [Desc] [nvarchar](10) NULL";
            ExecuteCommand(Command);
        }

        /// <summary>
        /// Same layout as Mission plus a tinyint Kind. The ALTER that follows turns Desc from
        /// fixed-length nchar(10) into variable-length nvarchar(10), whether or not the CREATE
        /// succeeded.
        /// </summary>
        void Create_Vacation()
        {
            string Command = @"CREATE TABLE [dbo].[Vacation](
                                	[GID] [uniqueidentifier] PRIMARY KEY NOT NULL DEFAULT (newid()) ,
                                	[GempID] [uniqueidentifier] NOT NULL ,
                                	[Kind] [tinyint] NULL,
                                	[Subject] [nvarchar](50) NULL,
                                	[Desc] [nchar](10) NULL,
                                	[TimeMode] [tinyint] NULL,
                                	[fromDate] [nvarchar](10) NULL,
                                	[toDate] [nvarchar](10) NULL,
                                	[inDate] [nvarchar](10) NULL,
                                	[fromTime] [nvarchar](5) NULL,
                                	[endTime] [nvarchar](5) NULL,
	                                [days] [int] NULL,
	                                [times] [nvarchar](5) NULL,
                                    [RequestDate] [datetime] NULL DEFAULT (GETDATE())
                               )";
            ExecuteCommand(Command);

            Command = "ALTER TABLE Vacation ALTER COLUMN [Desc] [nvarchar](10) NULL";
          ExecuteCommand(Command);
        }

        /// <summary>
        /// Rebuilds Erjah around the GUID key GErjahID. It drops the old int and earlier GUID
        /// columns, adds the new columns, then defines View_CustomerEmploy, View_Erjah and the
        /// UpdateHasLetter trigger. Every DROP and ADD is its own command, so a column that is
        /// already gone or already present fails alone and the rest still run. The drops of the int
        /// links come after Alter_Tables has copied them into GLetterID, GSenderID, GReceiverID and
        /// GMainPageID.
        /// </summary>
        void Alter_Erjah()
        {
            // Creates the table only when Erjah does not exist. The column-level PRIMARY KEY and
            // DEFAULT declared here get system-generated constraint names.
            string Command = "Create TABLE [Erjah] (GErjahID  uniqueidentifier PRIMARY KEY DEFAULT NEWID() NOT NULL)";
            ExecuteCommand(Command);
            // On a table just made by the CREATE above, GErjahID already has a default and the
            // table already has a primary key, so this and the next statement fail and are
            // skipped. They can succeed only on an existing Erjah whose GErjahID has neither.
            Command = "ALTER TABLE dbo.Erjah ADD CONSTRAINT DF_Erjah_GErjahID DEFAULT NEWID() FOR GErjahID";
            ExecuteCommand(Command);
            Command = "ALTER TABLE dbo.Erjah ADD CONSTRAINT PK_Erjah_GErjahID PRIMARY KEY CLUSTERED (GErjahID) ";
            ExecuteCommand(Command);

            // A column still covered by an index or constraint cannot be dropped. Its DROP then
            // fails, and that column stays while the other drops go ahead.
            Command = "ALTER TABLE [Erjah] DROP COLUMN [ErjahID]";
            ExecuteCommand(Command);

            // LetterID, SenderID, ReceiverID and MainPageID are the int links that Alter_Tables
            // copied into GUID columns. After these drops, the GUID copies are the only link left.
            Command = "ALTER TABLE [Erjah] DROP COLUMN [LetterID]";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] DROP COLUMN [SenderID]";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] DROP COLUMN [ReceiverID]";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] DROP COLUMN [SenderSematID]";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] DROP COLUMN [ReceiverSematID]";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] DROP COLUMN [MainPageID]";
            ExecuteCommand(Command);

            // GSenderSematID and GReceiverSematID were added by Alter_Tables earlier in the same
            // run and are removed again here. The set-based trigger installed at the end of this
            // method no longer reads GReceiverSematID.
            Command = "ALTER TABLE [Erjah] DROP COLUMN [GSenderSematID]";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] DROP COLUMN [GReceiverSematID]";
            ExecuteCommand(Command);

            // DocumentStatusCode, FormKindName, GFormKindID and IsRead also come from the single
            // multi-column ADD in Alter_Tables and are removed one by one here.
            Command = "ALTER TABLE [Erjah] DROP COLUMN [DocumentStatusCode]";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] DROP COLUMN [FormKindID]";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] DROP COLUMN [FormKindName]";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] DROP COLUMN [GFormKindID]";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] DROP COLUMN [IsRead]";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] DROP COLUMN [SendKind]";
            ExecuteCommand(Command);


            // A NOT NULL column with no default can be added only while Erjah has no rows. On a
            // populated table this ADD fails and ErjahNo is not created.
            Command = "ALTER TABLE [Erjah] ADD  [ErjahNo] int not null";
            ExecuteCommand(Command);

            // Because this column is NOT NULL with a default, SQL Server fills every existing row
            // with the time of the ALTER.
            Command = "ALTER TABLE [Erjah] ADD  [ErjahDate] datetime default getdate() not null";
            ExecuteCommand(Command);

            // Same rule as ErjahNo: it succeeds only on an empty table. The ALTER COLUMN further
            // down then makes Emergence nullable.
            Command = "ALTER TABLE [Erjah] ADD  [Emergence] tinyint not null";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] ADD  [ExpireDate] datetime";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] ADD  [ErjahDesc] nvarchar(1000)";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] ADD  [ErjahStatus] tinyint";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] ADD  [ErjahViewStatus] bit";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] ADD  [ErjahEghdamStatus] tinyint";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] ADD  [ErjahViewDate] datetime";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] ADD  [ErjahKind] tinyint";
            ExecuteCommand(Command);
            
            Command = "ALTER TABLE [Erjah] ADD  [GCompanyID] uniqueidentifier";
            ExecuteCommand(Command);

            // Several ADDs in this run name columns that Alter_Tables already added: OperKind,
            // GFormID, GLetterID, IndicatorNo, GMainPageID, GReceiverID and GSenderID. Those ADDs
            // fail and the earlier definition stays, so OperKind remains tinyint and IndicatorNo
            // remains int, not the int and nvarchar(50) written here.
            Command = "ALTER TABLE [Erjah] ADD  [OperKind] int";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] ADD  [GFormID] uniqueidentifier";
            ExecuteCommand(Command);
           
            Command = "ALTER TABLE [Erjah] ADD  [GLetterID] uniqueidentifier";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] ADD  [IndicatorNo] nvarchar(50)";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] ADD  [GMainPageID] uniqueidentifier";
            ExecuteCommand(Command);
            
            Command = "ALTER TABLE [Erjah] ADD  [GReceiverID] uniqueidentifier";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] ADD  [GSenderID] uniqueidentifier";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] ADD  [BMName] uniqueidentifier";
            ExecuteCommand(Command);

            // WfInstanceId and GActivityID are new columns. The View_Erjah definitions below
            // select them, so these ADDs have to come before the views.
            Command = "ALTER TABLE [Erjah] ADD  [WfInstanceId] uniqueidentifier";
            ExecuteCommand(Command);

            Command = "ALTER TABLE [Erjah] ADD  [GActivityID] uniqueidentifier";
            ExecuteCommand(Command);

            // Written without NOT NULL, so each of these three ALTER COLUMNs leaves its column
            // nullable, including Emergence, which was added as NOT NULL. Each one fails on its
            // own if its column does not exist.
            Command = "ALTER TABLE [Erjah] ALTER COLUMN Emergence tinyint";
            ExecuteCommand(Command);
            
            Command = "ALTER TABLE [Erjah] ALTER COLUMN ErjahStatus tinyint";
            ExecuteCommand(Command);
            
            Command = "ALTER TABLE [Erjah] ALTER COLUMN ErjahViewStatus bit";
            ExecuteCommand(Command);


            // Lists customers (type 1) and employees (type 2) in one set. UNION ALL takes its
            // column names from the first SELECT, so employee GUIDs, codes and full names appear
            // as GCustomerID, CustNo and CustName. Under the default CONCAT_NULL_YIELDS_NULL
            // setting, a NULL empName or empFamily makes the whole name NULL.
            Command = @"
                        CREATE VIEW View_CustomerEmploy
                        AS
                        (
                              SELECT GCustomerID, CustNo,CustName, 1 as type FROM tblCustomer
                              UNION ALL
                              SELECT GempID , empCode,empName +' '+ empFamily AS EmpFullName , 2 as [type] FROM tblEmploy
                        )";
            ExecuteCommand(Command);

            // Runs whether or not the CREATE above succeeded, so the view ends with this
            // definition either way.
            Command = @"
                        Alter VIEW View_CustomerEmploy
                        AS
                        (
                              SELECT GCustomerID, CustNo,CustName, 1 as type FROM tblCustomer
                              UNION ALL
                              SELECT GempID , empCode,empName +' '+ empFamily AS EmpFullName , 2 as [type] FROM tblEmploy
                        )";
            ExecuteCommand(Command);

            // The INNER JOINs drop any Erjah row whose ErjahKind has no ErjahKindStatus code, or
            // whose receiver or sender GUID is missing from View_CustomerEmploy. The outer joins
            // keep rows that have no form, operation kind, main page or letter, and fill those
            // columns with NULL.
            Command = @"CREATE VIEW [dbo].[View_Erjah]
                        AS
                     SELECT       dbo.Erjah.GErjahID, dbo.Erjah.ErjahNo, dbo.Erjah.ErjahDate, dbo.Erjah.Emergence, dbo.Erjah.ExpireDate, dbo.Erjah.ErjahDesc, dbo.Erjah.ErjahStatus, dbo.Erjah.ErjahViewStatus, dbo.Erjah.ErjahEghdamStatus, 
                         dbo.Erjah.ErjahViewDate, dbo.Erjah.ErjahKind, dbo.Erjah.GCompanyID, dbo.Erjah.OperKind, dbo.Erjah.GFormID, dbo.Erjah.GLetterID, dbo.Erjah.IndicatorNo, dbo.Erjah.GMainPageID, dbo.Erjah.GReceiverID, dbo.Erjah.GSenderID, 
                         dbo.Erjah.BMName, dbo.Erjah.WfInstanceId, dbo.Forms.FormName, dbo.Forms.FormCode, dbo.ErjahKindStatus.Title AS ErjahKindTitle, dbo.OperKind.Title AS OperKindName, dbo.MainPage.MainPageCode, 
                         dbo.MainPage.MainPageTitle, dbo.View_CustomerEmploy.CustNo AS ReceiverCode, dbo.View_CustomerEmploy.CustName AS ReceiverName, View_CustomerEmploy_1.CustNo AS SenderCode, 
                         View_CustomerEmploy_1.CustName AS SenderName, dbo.Letters.GSubjectID, dbo.Letters.GKelaseID, dbo.Letters.Keywords
FROM            dbo.Forms RIGHT OUTER JOIN
                         dbo.Erjah ON dbo.Forms.GFormsID = dbo.Erjah.GFormID INNER JOIN
                         dbo.ErjahKindStatus ON dbo.Erjah.ErjahKind = dbo.ErjahKindStatus.Code LEFT OUTER JOIN
                         dbo.OperKind ON dbo.Erjah.OperKind = dbo.OperKind.Code LEFT OUTER JOIN
                         dbo.MainPage ON dbo.Erjah.GMainPageID = dbo.MainPage.GMainPageID INNER JOIN
                         dbo.View_CustomerEmploy ON dbo.Erjah.GReceiverID = dbo.View_CustomerEmploy.GCustomerID INNER JOIN
                         dbo.View_CustomerEmploy AS View_CustomerEmploy_1 ON dbo.Erjah.GSenderID = View_CustomerEmploy_1.GCustomerID LEFT OUTER JOIN
                         dbo.Letters ON dbo.Erjah.GLetterID = dbo.Letters.GLetterID";
            ExecuteCommand(Command);

            // Adds GActivityID to the column list. The CREATE above fails when the view already
            // exists, so this ALTER is what updates an existing view.
            Command = @"ALTER VIEW [dbo].[View_Erjah]
                        AS
                       SELECT       dbo.Erjah.GErjahID, dbo.Erjah.ErjahNo, dbo.Erjah.ErjahDate, dbo.Erjah.Emergence, dbo.Erjah.ExpireDate, dbo.Erjah.ErjahDesc, dbo.Erjah.ErjahStatus, dbo.Erjah.ErjahViewStatus, dbo.Erjah.ErjahEghdamStatus, 
                         dbo.Erjah.ErjahViewDate, dbo.Erjah.ErjahKind, dbo.Erjah.GCompanyID, dbo.Erjah.OperKind, dbo.Erjah.GFormID, dbo.Erjah.GLetterID, dbo.Erjah.IndicatorNo, dbo.Erjah.GMainPageID, dbo.Erjah.GReceiverID, dbo.Erjah.GSenderID, 
                         dbo.Erjah.BMName, dbo.Erjah.WfInstanceId, dbo.Forms.FormName, dbo.Forms.FormCode, dbo.ErjahKindStatus.Title AS ErjahKindTitle, dbo.OperKind.Title AS OperKindName, dbo.MainPage.MainPageCode, 
                         dbo.MainPage.MainPageTitle, dbo.View_CustomerEmploy.CustNo AS ReceiverCode, dbo.View_CustomerEmploy.CustName AS ReceiverName, View_CustomerEmploy_1.CustNo AS SenderCode, 
                         View_CustomerEmploy_1.CustName AS SenderName, dbo.Letters.GSubjectID, dbo.Letters.GKelaseID, dbo.Letters.Keywords, dbo.Erjah.GActivityID
FROM            dbo.Forms RIGHT OUTER JOIN
                         dbo.Erjah ON dbo.Forms.GFormsID = dbo.Erjah.GFormID INNER JOIN
                         dbo.ErjahKindStatus ON dbo.Erjah.ErjahKind = dbo.ErjahKindStatus.Code LEFT OUTER JOIN
                         dbo.OperKind ON dbo.Erjah.OperKind = dbo.OperKind.Code LEFT OUTER JOIN
                         dbo.MainPage ON dbo.Erjah.GMainPageID = dbo.MainPage.GMainPageID INNER JOIN
                         dbo.View_CustomerEmploy ON dbo.Erjah.GReceiverID = dbo.View_CustomerEmploy.GCustomerID INNER JOIN
                         dbo.View_CustomerEmploy AS View_CustomerEmploy_1 ON dbo.Erjah.GSenderID = View_CustomerEmploy_1.GCustomerID LEFT OUTER JOIN
                         dbo.Letters ON dbo.Erjah.GLetterID = dbo.Letters.GLetterID";
            ExecuteCommand(Command);

            // When no trigger exists, this creates it. When one exists (including the cursor-based
            // version from CreateTriggerForAlarm_Web, which runs earlier in the sequence), the
            // ALTER below replaces it. Either way the form that flags the receiver of each
            // inserted row is what remains.
            Command = @"CREATE TRIGGER [dbo].[UpdateHasLetter]
                        ON  [dbo].[Erjah]
                        AFTER INSERT  AS 
                        BEGIN
                        	declare @GempID uniqueidentifier , @uid uniqueidentifier
                        	set @GempID = (select GReceiverID from inserted )
                        	
                        	set @uid = (Select Top 1 GuCode From EmployToUser Where GempID = @GempID)
                        	
                        	Update TUA_User set HasLetter = 1 WHERE GuCode = @uid
                        END";
            ExecuteCommand(Command);
        
            // Handles any number of inserted rows at once. Each row's receiver is mapped to the
            // first GuCode found in EmployToUser; with Top 1 and no ORDER BY, that is any one of
            // several matches. Those users get HasLetter = 1. Example: three rows for receivers A,
            // A and B flag at most two users. A receiver with no mapping yields NULL, which IN
            // matches to nothing.
            Command = @"ALTER TRIGGER [dbo].[UpdateHasLetter]
ON  [dbo].[Erjah]
AFTER INSERT  AS 
BEGIN
    Update TUA_User set HasLetter = 1 WHERE GuCode IN
        (Select (Select Top 1 GuCode From EmployToUser Where GempID = inserted.GReceiverID) From inserted)
                        
END";
            ExecuteCommand(Command);
        }

        /// <summary>
        /// Replaces the structure link GstID with an employee link GempID in SecCanSend and
        /// SecCanRecive. No values are carried over, so existing rows get a NULL GempID and drop
        /// out of the views rebuilt next, whose INNER JOIN on tblEmploy needs a match.
        /// </summary>
        void AlterTable_SecCanSendRecive()
        {
            // The DROP and the ADD are separate commands. A rerun that finds GstID already gone
            // still tries the ADD, which then fails because GempID exists.
            string Command = @"ALTER TABLE SecCanSend DROP Column GstID";
            ExecuteCommand(Command);

            Command = @"ALTER TABLE SecCanSend ADD GempID UNIQUEIDENTIFIER NULL";
            ExecuteCommand(Command);

            Command = @"ALTER TABLE SecCanRecive DROP Column GstID";
            ExecuteCommand(Command);

            Command = @"ALTER TABLE SecCanRecive ADD  GempID UNIQUEIDENTIFIER NULL";
            ExecuteCommand(Command);
        }

        /// <summary>
        /// Both views need a Settings row and a tblEmploy row for each entry, since both joins are
        /// INNER. The Settings join adds no columns but still filters rows.
        /// </summary>
        void AlterView_SecCanSendRecive()
        {
            string Command = @"ALTER VIEW [dbo].[View_SecCanRecive]
AS
SELECT  dbo.SecCanRecive.GSecCanReciveID, dbo.SecCanRecive.GSettingsID, dbo.SecCanRecive.GempID, dbo.tblEmploy.empCode, 
        dbo.tblEmploy.empFamily, dbo.tblEmploy.empName, dbo.tblEmploy.empFather
FROM    dbo.SecCanRecive INNER JOIN
    dbo.Settings ON dbo.SecCanRecive.GSettingsID = dbo.Settings.GSettingsID INNER JOIN
    dbo.tblEmploy ON dbo.SecCanRecive.GempID = dbo.tblEmploy.GempID";
            ExecuteCommand(Command);

            Command = @"ALTER VIEW [dbo].[View_SecCanSend]
AS
SELECT dbo.SecCanSend.GSecCanSendID, dbo.SecCanSend.GSettingsID, dbo.SecCanSend.GempID, dbo.tblEmploy.empName, dbo.tblEmploy.empFamily, dbo.tblEmploy.empCode, dbo.tblEmploy.empFather
FROM   dbo.SecCanSend INNER JOIN
    dbo.Settings ON dbo.SecCanSend.GSettingsID = dbo.Settings.GSettingsID INNER JOIN
    dbo.tblEmploy ON dbo.SecCanSend.GempID = dbo.tblEmploy.GempID";
            ExecuteCommand(Command);
        }

        /// <summary>
        /// Maps employees to users. Nothing makes GempID or GuCode unique, so one employee can map
        /// to several users; the UpdateHasLetter trigger then takes whichever row Top 1 returns.
        /// </summary>
        void CreateTableEmployToUser()
        {
            string Command = @"CREATE Table EmployToUser
            (   GId uniqueidentifier PRIMARY KEY DEFAULT NEWID() NOT NULL,
	            GuCode uniqueidentifier NOT NULL,
	            GempID uniqueidentifier NOT NULL
            )";
            ExecuteCommand(Command);
        
        }

        /// <summary>
        /// Installs two AFTER INSERT triggers that raise per-user flags in TUA_User.
        /// UpdateHasMessage sets HasMessage for every GUserID in the inserted MessageRecs rows with
        /// one set-based UPDATE. The UpdateHasLetter defined here reads GReceiverID and
        /// GReceiverSematID from the inserted Erjah row and collects users from
        /// View_StructureKartabl, matched by structure or by person. It then walks them with a
        /// cursor, updating one user per fetch.
        /// </summary>
        void CreateTriggerForAlarm_Web()
        {
            string Command = @"CREATE TRIGGER UpdateHasMessage
   ON  MessageRecs
   AFTER  INSERT 
AS 
BEGIN
	Update TUA_User set HasMessage = 1 WHERE GuCode IN (select GUserID from inserted)

END";
            ExecuteCommand(Command);
             // The UNION ALL can return the same user twice, once by structure and once by person.
             // The second UPDATE sets the same flag again, so duplicates do no harm. The cursor is
             // closed and deallocated so its name is free the next time the trigger fires.
             Command = @"CREATE TRIGGER [dbo].[UpdateHasLetter]
   ON  [dbo].[Erjah]
   AFTER INSERT
AS 
BEGIN
	declare @RecID uniqueidentifier , @RecsematID uniqueidentifier, @uid uniqueidentifier
	set @RecID = (select GReceiverID from inserted )
	set @RecsematID = (select GReceiverSematID from inserted )

	
	Declare tmp Cursor For 
	Select  GUserID From View_StructureKartabl Where GStructureID = @RecsematID
	union all
	Select  GUserID From View_StructureKartabl Where GPersonID = @RecID

	Open tmp
	Fetch Next From tmp Into @uid
	while @@FETCH_STATUS = 0
	begin
		Update TUA_User set HasLetter = 1 WHERE GuCode = @uid
	Fetch Next From tmp Into @uid
	End

	close tmp
	deallocate tmp


END
";
            ExecuteCommand(Command);
        }

        /// <summary>
        /// Creates View_Messages as a one-column placeholder when it is missing, then redefines it.
        /// The real definition is therefore applied whether or not the view existed.
        /// </summary>
        void Alter_View_Message()
        {
	                string Command = @"Create VIEW View_Messages As Select 1 as Id";
	                ExecuteCommand(Command);

                    // Lists one row per message recipient. Both TUA_User joins are INNER, so a
                    // message whose sender or recipient GUID has no TUA_User row is left out.
                    Command = @"ALTER VIEW [dbo].[View_Messages]
AS
SELECT  dbo.Messages.GMessageID, dbo.Messages.MessageDate, dbo.Messages.GSenderID, dbo.Messages.SubjectDesc, dbo.Messages.MessageDesc, dbo.TUA_User.uName AS SenderName, 
    '' AS MessageStatusName, dbo.Messages.GCompanyID, dbo.Messages.GMainPageID, dbo.MessageRecs.GUserID, dbo.MessageRecs.MsgStatusCode, dbo.MessageRecs.IsRead, 
    dbo.MessageRecs.GMsgRecID, TUA_User_1.uName AS ReciverName, dbo.MessageRecs.ReadDateTime
FROM dbo.Messages INNER JOIN
    dbo.MessageRecs ON dbo.Messages.GMessageID = dbo.MessageRecs.GMessageID INNER JOIN
    dbo.TUA_User ON dbo.Messages.GSenderID = dbo.TUA_User.GuCode INNER JOIN
    dbo.TUA_User AS TUA_User_1 ON dbo.MessageRecs.GUserID = TUA_User_1.GuCode";
                ExecuteCommand(Command);
         
        }

        /// <summary>
        /// Creates usp_TemplateUpdateWeb, which overwrites the name, document and file name of the
        /// Template row matching GTemplateID. If no row matches, nothing is updated and no error is
        /// raised. No ALTER follows, so an existing procedure keeps its old body.
        /// </summary>
        void Template()
        {
	                string Command = @"CREATE PROCEDURE [dbo].[usp_TemplateUpdateWeb] (
	@GTemplateID uniqueidentifier,
	@TemplateName nvarchar(50),
	@TemplateDoc image,
	@FileName nvarchar(50)
)
AS

SET NOCOUNT ON

UPDATE
	[Template]
SET
	[TemplateName] = @TemplateName,
	[TemplateDoc] = @TemplateDoc,
	[FileName] = @FileName
WHERE
	[GTemplateID] = @GTemplateID
";
	                ExecuteCommand(Command);
        }

        /// <summary>
        /// Redefines the view created by Alter_OtherSendRecLetter as two UNION ALL branches. The
        /// first branch needs matching Persons and Structures rows. The second takes rows whose
        /// GPersonID equals the literal GUID in its WHERE, needs only a Structures match, and gives
        /// those rows a blank PersonName.
        /// </summary>
        void ALTER_View_OtherSendRecLetter()
        {
	                string Command = @"ALTER VIEW [dbo].[View_OtherSendRecLetter]
AS
SELECT  dbo.OtherSendRecLetter.OtherSendRecID, dbo.Persons.PersonName, dbo.Structures.stName, dbo.OtherSendRecLetter.GOtherSendRecID, dbo.Structures.stCode, 
        dbo.OtherSendRecLetter.GCompanyID, dbo.OtherSendRecLetter.GLetterID, dbo.OtherSendRecLetter.GPersonID, dbo.OtherSendRecLetter.GStructureID
FROM    dbo.Persons INNER JOIN dbo.OtherSendRecLetter ON dbo.Persons.GPersonID = dbo.OtherSendRecLetter.GPersonID INNER JOIN
        dbo.Structures ON dbo.OtherSendRecLetter.GStructureID = dbo.Structures.GstID
UNION ALL
SELECT  dbo.OtherSendRecLetter.OtherSendRecID, '' as PersonName, dbo.Structures.stName, dbo.OtherSendRecLetter.GOtherSendRecID, dbo.Structures.stCode, 
        dbo.OtherSendRecLetter.GCompanyID, dbo.OtherSendRecLetter.GLetterID, dbo.OtherSendRecLetter.GPersonID, dbo.OtherSendRecLetter.GStructureID
FROM    dbo.OtherSendRecLetter  INNER JOIN dbo.Structures ON dbo.OtherSendRecLetter.GStructureID = dbo.Structures.GstID
WHERE	dbo.OtherSendRecLetter.GPersonID = '00000000-0000-0000-0000-000000000000'";
	                ExecuteCommand(Command);
        }

        /// <summary>
        /// Renames the letter link to the generic GOperID and moves the file's name and content
        /// into AttachedFilePath and FileData. The copy must run before GLetterID is dropped,
        /// otherwise the link is lost.
        /// </summary>
        void Alter_AttachedFiles()
        {
	                // The foreign key has to be dropped before the columns it covers can be
	                // dropped.
	                string Command = @"ALTER TABLE dbo.AttachedFiles DROP CONSTRAINT FK_AttachedFiles_Letters";
	                ExecuteCommand(Command);
	                // All three columns are dropped in one statement. If any one of them is
	                // already gone, the whole statement fails and none of the three is dropped by
	                // it.
	                Command = @"ALTER TABLE dbo.AttachedFiles DROP COLUMN LetterID, FormID, GFormID";
	                ExecuteCommand(Command);
	                // Makes AttacheFile and AttachedKind nullable. AttacheFile is dropped further
	                // down, after its content has been copied to FileData.
	                Command = @"ALTER TABLE dbo.AttachedFiles ALTER COLUMN AttacheFile image NULL
                        ALTER TABLE dbo.AttachedFiles ALTER COLUMN AttachedKind tinyint NULL";
	                ExecuteCommand(Command);
	                // GOperID is already added by Alter_Tables.
	                Command = @"ALTER TABLE dbo.AttachedFiles ADD 
                            AttachedFilePath nvarchar(500) NULL,
                            FileData varbinary(max) NULL";
	                ExecuteCommand(Command);
	                // Copies every row's GLetterID into GOperID, its file name and its content.
	                // On a rerun GLetterID is already gone, so this fails and nothing is
	                // overwritten.
	                Command = @"UPDATE AttachedFiles SET GOperID = GLetterID, AttachedFilePath = FileName, FileData = AttacheFile";
	                ExecuteCommand(Command);
	                // After this AttachedFilePath and FileData hold the file.
	                Command = @"ALTER TABLE dbo.AttachedFiles DROP COLUMN GLetterID, AttacheFile, FileName";
	                ExecuteCommand(Command);
        }

        /// <summary>
        /// Creates StructureToPerson, linking a structure to a person with an active flag. The
        /// NEWID() default on its key lets inserts omit StructureToPersonID. View_StructureKartabl,
        /// as defined in Alter_Person, joins through this table.
        /// </summary>
        void Alter_StructureKartabl()
        {
	                string Command = "CREATE TABLE [dbo].[StructureToPerson](\r\n\t[StructureToPersonID] [uniqueidentifier] NOT NULL,\r\n\t[GStructureID] [uniqueidentifier] NOT NULL,\r\n\t[GPersonID] [uniqueidentifier] NOT NULL,\r\n\t[IsActive] [bit] NOT NULL,\r\n\t[CreatedDate] [nchar](10) NOT NULL,\r\n\t[CreatedBy] [nchar](10) NOT NULL,\r\n\t[LastUpdatedDate] [nchar](10) NULL,\r\n\t[LastUpdatedBy] [nchar](10) NULL,\r\n    CONSTRAINT [PK_StructureToPerson1] PRIMARY KEY CLUSTERED \r\n(\r\n\t[StructureToPersonID] ASC\r\n) ON [PRIMARY]\r\n) ON [PRIMARY]\r\n\r\nALTER TABLE [dbo].[StructureToPerson] ADD  CONSTRAINT [DF_StructureToPerson_StructureToPersonID]  DEFAULT (newid()) FOR [StructureToPersonID] ";
	                ExecuteCommand(Command);
        }

        /// <summary>
        /// Drops the four foreign keys and the int link columns of Letters, adds Keywords, and
        /// rewrites usp_LettersInsert, usp_LettersUpdate and View_Letters to use the GUID columns
        /// that Alter_Tables filled.
        /// </summary>
        void Alter_Letters()
        {
	                // The constraints are dropped first because a column covered by a foreign key
	                // cannot be dropped. The four statements go to the server as one batch.
	                string Command = @" ALTER TABLE dbo.Letters DROP CONSTRAINT FK_Letters_Subject
                                ALTER TABLE dbo.Letters DROP CONSTRAINT FK_Letters_SendReceive
                                ALTER TABLE dbo.Letters DROP CONSTRAINT FK_Letters_Kelase
                                ALTER TABLE dbo.Letters DROP CONSTRAINT FK_Letters_Document";
	                ExecuteCommand(Command);
	                // One statement drops ten columns. If any of them is already gone, the whole
	                // DROP fails and the other columns stay.
	                Command = @"ALTER TABLE dbo.Letters DROP COLUMN SenderID, SenderSematID, ReceiverID, ReceiverSematID, SendRecID, Atf, Peyro, SubjectID, KelaseID, DocumentID";
	                ExecuteCommand(Command);
	                Command = @"ALTER TABLE dbo.Letters ADD Keywords nvarchar(500) NULL";
	                ExecuteCommand(Command);
	                // Creates the letter's GUID itself with NEWID() and returns it as a one-row
	                // result named GLetterID. No key is passed in, so callers must read that
	                // result to learn it. GCompanyID is not among the inserted columns, so it
	                // takes the column default.
	                Command = @"ALTER PROCEDURE [dbo].[usp_LettersInsert] (
	@LetterYear int,	
	@LetterNo int,
	@LetterKind tinyint,
	@GSenderID UNIQUEIDENTIFIER,
	@GSenderSematID UNIQUEIDENTIFIER,
	@GReceiverID UNIQUEIDENTIFIER,
	@GReceiverSematID UNIQUEIDENTIFIER,
	@GSendRecID UNIQUEIDENTIFIER,
	@Emergence char(1),
	@DabirDate datetime,
	@LetterDate datetime,
	@ResponseExpire datetime,
	@SenderNo nvarchar(50),
	@Checkideh nvarchar(1000),
	@GCategoryID UNIQUEIDENTIFIER,
	@GSubjectID UNIQUEIDENTIFIER,
	@GKelaseID UNIQUEIDENTIFIER,
	@GDocumentID UNIQUEIDENTIFIER,
	@DocumentDesc nvarchar(150),
	@LetterStatus char(1),
	@SenderName nvarchar(50),
	@Keywords nvarchar(500)
)
AS

SET NOCOUNT ON

DECLARE @GLetterID UNIQUEIDENTIFIER

SET @GLetterID = NEWID()



INSERT INTO [Letters] (
	[GLetterID],
	[LetterYear],
	[LetterNo],
	[LetterKind],
	[GSenderID],
	[GSenderSematID],
	[GReceiverID],
	[GReceiverSematID],
	[GSendRecID],
	[Emergence],
	[DabirDate],
	[LetterDate],
	[ResponseExpire],
	[SenderNo],
	[Checkideh],
	[GCategoryID],
	[GSubjectID],
	[GKelaseID],
	[GDocumentID],
	[DocumentDesc],
	[LetterStatus],
	[SenderName], 
    [Keywords] 
) VALUES (
	@GLetterID,
	@LetterYear,
	@LetterNo,
	@LetterKind,
	@GSenderID,
	@GSenderSematID,
	@GReceiverID,
	@GReceiverSematID,
	@GSendRecID,
	@Emergence,
	@DabirDate,
	@LetterDate,
	@ResponseExpire,
	@SenderNo,
	@Checkideh,
	@GCategoryID,
	@GSubjectID,
	@GKelaseID,
	@GDocumentID,
	@DocumentDesc,
	@LetterStatus,
	@SenderName,
    @Keywords
)

SELECT @GLetterID AS GLetterID";
	                ExecuteCommand(Command);
	                // Overwrites every listed column of the row matching GLetterID. A caller must
	                // pass the current values of fields it does not mean to change, because a NULL
	                // parameter writes NULL.
	                Command = @"ALTER PROCEDURE [dbo].[usp_LettersUpdate] (
	@GLetterID UNIQUEIDENTIFIER,
	@LetterNo int,
	@LetterYear int,
	@LetterKind tinyint,
	@GSenderID UNIQUEIDENTIFIER,
	@GSenderSematID UNIQUEIDENTIFIER,
	@GReceiverID UNIQUEIDENTIFIER,
	@GReceiverSematID UNIQUEIDENTIFIER,
	@GSendRecID UNIQUEIDENTIFIER,
	@Emergence char(1),
	@DabirDate datetime,
	@LetterDate datetime,
	@ResponseExpire datetime,
	@SenderNo nvarchar(50),
	@Checkideh nvarchar(1000),
	@GCategoryID UNIQUEIDENTIFIER,
	@GSubjectID UNIQUEIDENTIFIER,
	@GKelaseID UNIQUEIDENTIFIER,
	@GDocumentID UNIQUEIDENTIFIER,
	@DocumentDesc nvarchar(150),
	@LetterStatus char(1),
	@SenderName nvarchar(50),
	@Keywords nvarchar(500)
)
AS

SET NOCOUNT ON

UPDATE
	[Letters]
SET
	[LetterYear] = @LetterYear,
	[LetterNo] = @LetterNo,
	[LetterKind] = @LetterKind,
	[GSenderID] = @GSenderID,
	[GSenderSematID] = @GSenderSematID,
	[GReceiverID] = @GReceiverID,
	[GReceiverSematID] = @GReceiverSematID,
	[GSendRecID] = @GSendRecID,
	[Emergence] = @Emergence,
	[DabirDate] = @DabirDate,
	[LetterDate] = @LetterDate,
	[ResponseExpire] = @ResponseExpire,
	[SenderNo] = @SenderNo,
	[Checkideh] = @Checkideh,
	[GCategoryID] = @GCategoryID,
	[GSubjectID] = @GSubjectID,
	[GKelaseID] = @GKelaseID,
	[GDocumentID] = @GDocumentID,
	[DocumentDesc] = @DocumentDesc,
	[LetterStatus] = @LetterStatus,
	[SenderName] = @SenderName,
    [Keywords] = @Keywords
WHERE [GLetterID] = @GLetterID";
	                ExecuteCommand(Command);
	                // This first definition uses INNER JOINs, which hide any letter without a
	                // Kelase, sender, receiver, Category, SendReceive or Subject match. It matters
	                // only when the view did not exist, because the ALTER below replaces it.
	                Command = @"CREATE VIEW [dbo].[View_Letters]
AS
SELECT dbo.Letters.LetterYear, dbo.Letters.LetterNo, dbo.Letters.LetterKind, dbo.Letters.Emergence, dbo.Letters.DabirDate, dbo.Letters.LetterDate, dbo.Letters.ResponseExpire, dbo.Letters.SenderNo, dbo.Letters.Checkideh, 
    dbo.Letters.Category, dbo.Letters.DocumentDesc, dbo.Letters.LetterStatus, dbo.Letters.CLetterNo, dbo.Letters.GLetterID, dbo.Letters.GCompanyID, dbo.Letters.GCategoryID, Receiver.CustName AS ReceiverName, 
    Receiver.CustNo AS ReceiverCode, dbo.Letters.GDocumentID, dbo.Letters.GKelaseID, dbo.Letters.GReceiverID, dbo.Letters.GSenderID, dbo.Letters.GSubjectID, dbo.Letters.GSendRecID, dbo.SendReceive.srName, 
    dbo.Category.CategoryTitle, dbo.[Document].DocumentName, dbo.Kelase.kName, Sender.CustName AS SenderName, Sender.CustNo AS SenderCode, dbo.Letters.Keywords, dbo.Subject.sName
FROM   dbo.Letters INNER  JOIN
    dbo.Kelase ON dbo.Letters.GKelaseID = dbo.Kelase.GkID INNER JOIN
    dbo.View_CustomerEmploy AS Receiver ON dbo.Letters.GReceiverID = Receiver.GCustomerID INNER JOIN
    dbo.View_CustomerEmploy AS Sender ON dbo.Letters.GSenderID = Sender.GCustomerID INNER JOIN
    dbo.Category ON dbo.Letters.GCategoryID = dbo.Category.GCategoryID INNER JOIN
    dbo.SendReceive ON dbo.Letters.GSendRecID = dbo.SendReceive.GsrID INNER JOIN
    dbo.Subject ON dbo.Letters.GSubjectID = dbo.Subject.GsID LEFT OUTER JOIN
    dbo.[Document] ON dbo.Letters.GDocumentID = dbo.[Document].GDocumentID";
	                ExecuteCommand(Command);
	                // Switches every join to LEFT OUTER so that all letters are listed.
	                // GReceiverID and GSenderID now come from the joined View_CustomerEmploy rows,
	                // not from Letters, so they read NULL when the stored GUID has no customer or
	                // employee match.
	                Command = @"ALTER VIEW [dbo].[View_Letters]
AS
SELECT  dbo.Letters.LetterYear, dbo.Letters.LetterNo, dbo.Letters.LetterKind, dbo.Letters.Emergence, dbo.Letters.DabirDate, dbo.Letters.LetterDate, 
	dbo.Letters.ResponseExpire, dbo.Letters.SenderNo, dbo.Letters.Checkideh, dbo.Letters.Category, dbo.Letters.DocumentDesc, dbo.Letters.LetterStatus, 
	dbo.Letters.CLetterNo, dbo.Letters.GLetterID, dbo.Letters.GCompanyID, dbo.Letters.GCategoryID, CEmp1.CustName AS ReceiverName, CEmp1.CustNo AS ReceiverCode, 
	dbo.Letters.GDocumentID, dbo.Letters.GKelaseID, CEmp1.GCustomerID AS GReceiverID, CEmp2.GCustomerID AS GSenderID, dbo.Letters.GSubjectID, dbo.Letters.GSendRecID, 
	dbo.SendReceive.srName, dbo.Category.CategoryTitle, dbo.[Document].DocumentName, dbo.Kelase.kName, CEmp2.CustName AS SenderName, CEmp2.CustNo AS SenderCode, 
	dbo.Letters.Keywords, dbo.Subject.sName
FROM dbo.Letters LEFT OUTER JOIN
    dbo.Kelase ON dbo.Letters.GKelaseID = dbo.Kelase.GkID LEFT OUTER JOIN
    dbo.View_CustomerEmploy AS CEmp1 ON dbo.Letters.GReceiverID = CEmp1.GCustomerID LEFT OUTER JOIN
    dbo.View_CustomerEmploy AS CEmp2 ON dbo.Letters.GSenderID = CEmp2.GCustomerID LEFT OUTER JOIN
    dbo.Category ON dbo.Letters.GCategoryID = dbo.Category.GCategoryID LEFT OUTER JOIN
    dbo.SendReceive ON dbo.Letters.GSendRecID = dbo.SendReceive.GsrID LEFT OUTER JOIN
    dbo.Subject ON dbo.Letters.GSubjectID = dbo.Subject.GsID LEFT OUTER JOIN
    dbo.[Document] ON dbo.Letters.GDocumentID = dbo.[Document].GDocumentID";
	                ExecuteCommand(Command);
        }

        /// <summary>
        /// Drops the int link columns of OtherSendRecLetter, rewrites its four procedures around
        /// GLetterID, GPersonID and GStructureID, and creates View_OtherSendRecLetter.
        /// </summary>
        void Alter_OtherSendRecLetter()
        {
	                // All three columns go in one statement, so it fails entirely if any of them
	                // is already missing. The procedures below use only the GUID columns.
	                string Command = @"ALTER TABLE dbo.OtherSendRecLetter
	DROP COLUMN LetterID, PersonID, StructureID";
	                ExecuteCommand(Command);
	                Command = @"ALTER PROCEDURE [dbo].[usp_OtherSendRecLetterDelete] (
	@GOtherSendRecID UNIQUEIDENTIFIER
)
AS

SET NOCOUNT ON

DELETE FROM
	[OtherSendRecLetter]
WHERE
	[GOtherSendRecID] = @GOtherSendRecID";
	                ExecuteCommand(Command);
	                // Generates GOtherSendRecID with NEWID() and returns it as a one-row result.
	                // No lookup is done here, so the given GUIDs are stored as passed.
	                Command = @"ALTER PROCEDURE [dbo].[usp_OtherSendRecLetterInsert] (
	@GLetterID UNIQUEIDENTIFIER,
	@GPersonID UNIQUEIDENTIFIER,
	@GStructureID UNIQUEIDENTIFIER
)
AS

SET NOCOUNT ON

DECLARE @GOtherSendRecID UNIQUEIDENTIFIER

SET @GOtherSendRecID = NEWID()

INSERT INTO [OtherSendRecLetter] (
	[GOtherSendRecID],
	[GLetterID],
	[GPersonID],
	[GStructureID]
) VALUES (
	@GOtherSendRecID,
	@GLetterID,
	@GPersonID,
	@GStructureID
)

SELECT @GOtherSendRecID AS GOtherSendRecID";
	                ExecuteCommand(Command);
	                Command = @"ALTER PROCEDURE [dbo].[usp_OtherSendRecLetterUpdate] (
	@GOtherSendRecID UNIQUEIDENTIFIER,
	@GLetterID UNIQUEIDENTIFIER,
	@GPersonID UNIQUEIDENTIFIER,
	@GStructureID UNIQUEIDENTIFIER
)
AS

SET NOCOUNT ON

UPDATE
	[OtherSendRecLetter]
SET
	[GLetterID] = @GLetterID,
	[GPersonID] = @GPersonID,
	[GStructureID] = @GStructureID
WHERE
	[GOtherSendRecID] = @GOtherSendRecID";
	                ExecuteCommand(Command);
	                // Both select procedures INNER JOIN Persons and Structures, so a link with no
	                // matching person is not returned, even though the view's second branch lists
	                // such rows.
	                Command = @"ALTER PROCEDURE [dbo].[usp_OtherSendRecLetterSelect] (
	@GOtherSendRecID UNIQUEIDENTIFIER
)
AS

SET NOCOUNT ON

SELECT        dbo.OtherSendRecLetter.OtherSendRecID, dbo.Persons.PersonName, dbo.Structures.stName, dbo.OtherSendRecLetter.GOtherSendRecID, dbo.Structures.stCode, 
                         dbo.OtherSendRecLetter.GCompanyID, dbo.OtherSendRecLetter.GLetterID, dbo.OtherSendRecLetter.GPersonID, dbo.OtherSendRecLetter.GStructureID
FROM            dbo.Persons INNER JOIN
                         dbo.OtherSendRecLetter ON dbo.Persons.GPersonID = dbo.OtherSendRecLetter.GPersonID INNER JOIN
                         dbo.Structures ON dbo.OtherSendRecLetter.GStructureID = dbo.Structures.GstID
WHERE [GOtherSendRecID] = @GOtherSendRecID";
	                ExecuteCommand(Command);
	                Command = @"ALTER PROCEDURE [dbo].[usp_OtherSendRecLetterSelectAll] 
(
	@GletterID UNIQUEIDENTIFIER
)
AS

SET NOCOUNT ON

SELECT        dbo.OtherSendRecLetter.OtherSendRecID, dbo.Persons.PersonName, dbo.Structures.stName, dbo.OtherSendRecLetter.GOtherSendRecID, dbo.Structures.stCode, 
                         dbo.OtherSendRecLetter.GCompanyID, dbo.OtherSendRecLetter.GLetterID, dbo.OtherSendRecLetter.GPersonID, dbo.OtherSendRecLetter.GStructureID
FROM            dbo.Persons INNER JOIN
                         dbo.OtherSendRecLetter ON dbo.Persons.GPersonID = dbo.OtherSendRecLetter.GPersonID INNER JOIN
                         dbo.Structures ON dbo.OtherSendRecLetter.GStructureID = dbo.Structures.GstID
WHERE dbo.OtherSendRecLetter.GLetterID = @GletterID";
	                ExecuteCommand(Command);
	                // Created with the person-and-structure join only.
	                // ALTER_View_OtherSendRecLetter, run later in SetNewDataChange, adds the
	                // structure-only branch.
	                Command = @"CREATE VIEW dbo.View_OtherSendRecLetter
AS
SELECT        dbo.OtherSendRecLetter.OtherSendRecID, dbo.Persons.PersonName, dbo.Structures.stName, dbo.OtherSendRecLetter.GOtherSendRecID, dbo.Structures.stCode, 
                         dbo.OtherSendRecLetter.GCompanyID, dbo.OtherSendRecLetter.GLetterID, dbo.OtherSendRecLetter.GPersonID, dbo.OtherSendRecLetter.GStructureID
FROM            dbo.Persons INNER JOIN
                         dbo.OtherSendRecLetter ON dbo.Persons.GPersonID = dbo.OtherSendRecLetter.GPersonID INNER JOIN
                         dbo.Structures ON dbo.OtherSendRecLetter.GStructureID = dbo.Structures.GstID";
	                ExecuteCommand(Command);
        }

        /// <summary>
        /// Brings the custom-form tables up to date. It creates SecCustomFieldType and
        /// SecCustomForms only when they are absent, reloads the field-type list, and adds columns
        /// one at a time for older tables. It then rewrites the procedures and views that read
        /// those tables and creates WorkFlowInstances, SecCustomFormToUser and SecCustomViews. The
        /// existence checks keep the first two CREATEs from failing on a rerun; the other CREATEs
        /// fail and are skipped.
        /// </summary>
        void Alter_SecCustomForms()
        {
                    string Command = @"if not exists(Select * From sys.objects where name = 'SecCustomFieldType' And [type] = 'U')
                                Begin
	                                CREATE TABLE [dbo].[SecCustomFieldType](
	                                [FieldTypeCode] [tinyint] NOT NULL,
	                                [FieldTypeName] [nvarchar](50) NOT NULL,
	                                [GFieldTypeCode] [uniqueidentifier] ROWGUIDCOL  NOT NULL,
	                                [GCompanyID] [uniqueidentifier] NULL,
	                                 CONSTRAINT [PK_SecCustomFieldType1] PRIMARY KEY CLUSTERED 
	                                (
		                                [FieldTypeCode] ASC
	                                ) ON [PRIMARY]
	                                ) ON [PRIMARY]
                                End
                                ";
                    ExecuteCommand(Command);
                    // Empties SecCustomFieldType and inserts codes 1 to 12 in one batch, so after
                    // a successful run the table holds these twelve rows whatever it held before.
                    // GCompanyID is not set and stays NULL. View_SecCustomFormsDetail and
                    // View_SecCustomView join on FieldTypeCode, so detail rows with any other code
                    // drop out of both views.
                    Command = @"Delete From SecCustomFieldType
            Insert Into SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) Values (1,N'متن يک سطري','AEAF521D-1E31-4D1C-B220-0E31A7E9B003')
            Insert Into SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) Values (2,N'عدد صحيح','0FFAC888-ED70-4B72-B81E-04017F8DEC23')
            Insert Into SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) Values (3,N'متن چند سطري','1C87BF0B-1F33-47E1-AF21-3E4024E23BFB')
            Insert Into SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) Values (4,N'عدد اعشاري','DE8D045B-4C26-4CDB-B08E-4B5EAFA480C2')
            Insert Into SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) Values (5,N'تاريخ','08C2B27A-1E36-4E66-99B1-F2E1868EDB4A')
            Insert Into SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) Values (6,N'ساعت','BFF91C92-740A-40E7-8954-6A3F1FF4F688')
            Insert Into SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) Values (7,N'انتخابي از ليست','D8F1A34F-2004-4DD7-8F1A-FA42CF66756C')
            Insert Into SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) Values (8,N'فيلد وابسته','6A6760D2-C536-4250-A2A6-49981C8BAC5F')
            Insert Into SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) Values (9,N'چک باکسی','C5364250-A2A6-C536-4250-1A6760D2AC5F')
            Insert Into SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) Values (10,N'شمارنده فرم','C5364250-C2A6-C536-4250-1A6760D2AC5F')
            Insert Into SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) Values (11,N'تاریخ ثبت فرم','A1234251-A2A6-C521-4240-1A6760D2AC5F')
            Insert Into SecCustomFieldType (FieldTypeCode, FieldTypeName, GFieldTypeCode) Values (12,N'ساعت ثبت فرم','B3244260-B1A6-C521-4230-1A6681D2AC5F')";
                    ExecuteCommand(Command);

                    // Creates SecCustomForms only when sys.objects has no user table of that name,
                    // so the statement runs cleanly on a rerun. FormID is an IDENTITY key and
                    // GFormID is a ROWGUIDCOL; the procedures and Bpm views join on GFormID.
                    Command = @"if not exists(Select * From sys.objects where name = 'SecCustomForms' And [type] = 'U')
                                Begin
                                    CREATE TABLE [dbo].[SecCustomForms](
	                        [FormID] [int] IDENTITY(1,1) NOT NULL,
	                        [FormName] [nvarchar](50) NOT NULL,
	                        [FormCode] [nvarchar](5) NOT NULL,
	                        [FormDescription] [nvarchar](500) NOT NULL,
	                        [TableName] [nvarchar](50) NOT NULL,
	                        [CreatedBy] [nvarchar](50) NOT NULL,
	                        [CreatedDate] [nchar](10) NOT NULL,
	                        [LastUpdatedBy] [nvarchar](50) NOT NULL,
	                        [LastUpdatedDate] [nchar](10) NOT NULL,
	                        [GFormID] [uniqueidentifier] ROWGUIDCOL  NOT NULL,
	                        [GCompanyID] [uniqueidentifier] NULL,
	                        [FormType] [int] NULL,
	                        [NameSpaceName] [nvarchar](50) NULL,
	                        [ClassName] [nvarchar](50) NULL,
	                        [DllName] [nvarchar](100) NULL,
	                        [WebFormName] [nvarchar](50) NULL,
	                        [ProcessName] [nvarchar](500) NULL,
	                        [ProcessFile] [varbinary](max) NULL,
	                        [SelectQuery] [nvarchar](4000) NULL,
	                        [SelectQueryType] [nvarchar](50) NULL,
                         CONSTRAINT [PK_SecCustomForms] PRIMARY KEY CLUSTERED 
                        (
	                        [FormID] ASC
                        ) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

                        End ";
                    ExecuteCommand(Command);

                    // The new table already has SelectQuery and SelectQueryType, and also
                    // FormCode, ProcessName and ProcessFile, which are added further down. On it
                    // these ADDs fail and are skipped; they add the columns only to an older
                    // SecCustomForms that lacks them.
                    Command = "ALTER TABLE SecCustomForms Add [SelectQuery] [nvarchar](4000) NULL";
                    ExecuteCommand(Command);

                    Command = "ALTER TABLE SecCustomForms Add [SelectQueryType] [nvarchar](50) NULL";
                    ExecuteCommand(Command);

                    // Makes FormType nullable. It fails and is skipped if the column does not
                    // exist.
                    Command = "ALTER TABLE SecCustomForms ALTER COLUMN FormType int null";
                    ExecuteCommand(Command);



                    // Adds the ordering and dependency columns to SecCustomFormsDetail one at a
                    // time, so each fails alone if its column already exists.
                    Command = "ALTER TABLE SecCustomFormsDetail Add FieldOrder int null ";
                    ExecuteCommand(Command);

                    Command = "ALTER TABLE SecCustomFormsDetail Add [Command] Text null ";
                    ExecuteCommand(Command);

                    Command = "ALTER TABLE SecCustomFormsDetail Add GParentFieldsID uniqueidentifier null ";
                    ExecuteCommand(Command);

                    Command = "ALTER TABLE SecCustomFormsDetail Add DependFieldType int null ";
                    ExecuteCommand(Command);

                    // On an older table that lacks FormCode, the column is added as nullable and
                    // existing rows get NULL.
                    Command = "ALTER TABLE SecCustomForms ADD FormCode NVARCHAR(5) null ";
                    ExecuteCommand(Command);

                    Command = "ALTER TABLE SecCustomForms ADD ProcessName nvarchar(500) ";
                    ExecuteCommand(Command);

                    Command = "ALTER TABLE SecCustomForms ADD ProcessFile varbinary(MAX) NULL";
                    ExecuteCommand(Command);


                    // Inserts only the eight listed fields plus a NEWID() GFormID, which it
                    // returns as a one-row result. FormType, WebFormName and the other optional
                    // columns stay NULL.
                    Command = @"ALTER PROCEDURE [dbo].[usp_SecCustomFormsInsert] (
                        	@FormName nvarchar(50),
                        	@FormCode nvarchar(5),
                        	@FormDescription nvarchar(500),
                        	@TableName nvarchar(50),
                        	@CreatedBy nvarchar(50),
                        	@CreatedDate nchar(10),
                        	@LastUpdatedBy nvarchar(50),
                        	@LastUpdatedDate nchar(10)
                        )
                        AS

                    SET NOCOUNT ON

                    DECLARE @GFormID UNIQUEIDENTIFIER

                    SET @GFormID = NEWID()

                    INSERT INTO [SecCustomForms] (
                    	[GFormID],
                    	[FormName],
                    	[FormCode],
                    	[FormDescription],
                    	[TableName],
                    	[CreatedBy],
                    	[CreatedDate],
                    	[LastUpdatedBy],
                    	[LastUpdatedDate]
                    ) VALUES (
                    	@GFormID,
                    	@FormName,
                    	@FormCode,
                    	@FormDescription,
                    	@TableName,
                    	@CreatedBy,
                    	@CreatedDate,
                    	@LastUpdatedBy,
                    	@LastUpdatedDate
                    )

                    SELECT @GFormID AS GFormID";
                    ExecuteCommand(Command);

                    // Alter_Tables already added LovSelectQuery as nvarchar(4000) earlier in the
                    // run, so this ADD fails and the column keeps that width.
                    Command = @"ALTER TABLE SecCustomFormsListMaster ADD [LovSelectQuery] [nvarchar](2000) NULL";
                    ExecuteCommand(Command);

                    // Created without a key; the next command adds one.
                    Command = @"CREATE TABLE [dbo].[WorkFlowInstances](
	                        [InstanceID] [uniqueidentifier] NOT NULL,
	                        [Status] [nvarchar](50) NULL,
	                        [LastUpdate] [nvarchar](50) NULL,
	                        [PersonID] [int] NULL,
	                        [Instance] [varbinary](max) NULL
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY] ";
                    ExecuteCommand(Command);

                    // When the table already has rows, the IDENTITY column numbers them as it is
                    // added. The ADD fails if the table already has an Id column or another
                    // primary key.
                    Command = @"ALTER TABLE [dbo].[WorkFlowInstances] ADD [Id]  [int] IDENTITY(1,1) NOT NULL Primary key";
                    ExecuteCommand(Command);


                    // Layout columns for SecCustomFormsDetail. They are added before
                    // View_SecCustomFormsDetail is altered below. That order matters because a
                    // view's SELECT * is fixed to the columns present when the view is created or
                    // altered.
                    Command = "ALTER TABLE SecCustomFormsDetail Add CtrlSize nvarchar(50) null ";
                    ExecuteCommand(Command);

                     Command = "ALTER TABLE SecCustomFormsDetail Add CtrlLocation nvarchar(50) null ";
                    ExecuteCommand(Command);

                     Command = "ALTER TABLE SecCustomFormsDetail Add lblSize nvarchar(50) null ";
                    ExecuteCommand(Command);

                     Command = "ALTER TABLE SecCustomFormsDetail Add lblLocation nvarchar(50) null ";
                    ExecuteCommand(Command);

                     Command = "ALTER TABLE SecCustomFormsDetail Add btnSize nvarchar(50) null ";
                    ExecuteCommand(Command);
                    
                    Command = "ALTER TABLE SecCustomFormsDetail Add btnLocation nvarchar(50) null ";
                    ExecuteCommand(Command);
                     
                    Command = "ALTER TABLE SecCustomFormsDetail Add frmSize nvarchar(50) null ";
                    ExecuteCommand(Command);
                    
                    Command = "ALTER TABLE SecCustomFormsDetail Add IsVisible bit null";
                    ExecuteCommand(Command);


                    Command = "ALTER TABLE SecCustomFormsDetail Add IsEnabled bit null";
                    ExecuteCommand(Command);

                    


                    // Updates every listed field of one detail row, found by GFieldsID. Callers
                    // must send current values for fields they want to keep, because NULL
                    // parameters overwrite. The layout columns are not in the SET list and keep
                    // their values.
                    Command = @"ALTER PROCEDURE [dbo].[usp_SecCustomFormsDetailUpdate] (
	                        @GFieldsID uniqueidentifier,
	                        @GFormID uniqueidentifier,
	                        @FieldName nvarchar(50),
	                        @FieldCaption nvarchar(50),
	                        @FieldTypeCode tinyint,
	                        @FieldSize int,
	                        @FieldSizeDecimal int,
	                        @GSecCustomFormsListMasterID uniqueidentifier,
	                        @DependFieldName nvarchar(50),
	                        @GCompanyID uniqueidentifier,
	                        @GParentFieldsID uniqueidentifier,
	                        @Command text,
	                        @DependFieldType int,
	                        @FieldOrder int,
							@IsVisible bit,
							@IsEnabled bit
                        )
                        AS

                        SET NOCOUNT ON

                        UPDATE
	                        [SecCustomFormsDetail]
                        SET
	                        [GFormID] = @GFormID,
	                        [FieldName] = @FieldName,
	                        [FieldCaption] = @FieldCaption,
	                        [FieldTypeCode] = @FieldTypeCode,
	                        [FieldSize] = @FieldSize,
	                        [FieldSizeDecimal] = @FieldSizeDecimal,
	                        [GSecCustomFormsListMasterID] = @GSecCustomFormsListMasterID,
	                        [DependFieldName] = @DependFieldName,
	                        [GCompanyID] = @GCompanyID,
                        	[GParentFieldsID] = @GParentFieldsID,
                        	[Command] = @Command,
                        	[DependFieldType] = @DependFieldType,
	                        FieldOrder = @FieldOrder,
							IsVisible = @IsVisible,
							IsEnabled = @IsEnabled
                        WHERE
	                        [GFieldsID] = @GFieldsID ";
                    ExecuteCommand(Command);
                    
                    // Selects by GUID. The next two procedures list all masters and select by the
                    // int SecCustomFormsListMasterID.
                    Command = @"ALTER PROCEDURE [dbo].[usp_SecCustomFormsListMasterSelect] (
	                        @GSecCustomFormsListMasterID uniqueidentifier
                        )
                        AS

                        SET NOCOUNT ON

                        SELECT *

                        FROM
	                        [SecCustomFormsListMaster]
                        WHERE
	                        [GSecCustomFormsListMasterID] = @GSecCustomFormsListMasterID
                         ";
                    ExecuteCommand(Command);
                   
        
                    Command = @"ALTER PROCEDURE [dbo].[usp_SecCustomFormsListMasterSelectAll] AS

                        SET NOCOUNT ON

                        SELECT *
                        FROM
	                        [SecCustomFormsListMaster] ";
                    ExecuteCommand(Command);

                    Command = @"ALTER PROCEDURE [dbo].[usp_SecCustomFormsListMasterSelectBySecCustomFormsListMasterId] (
	                        @SecCustomFormsListMasterID int
                        )
                        AS

                        SET NOCOUNT ON

                        SELECT * 
                        FROM
	                        [SecCustomFormsListMaster]
                        WHERE
	                        [SecCustomFormsListMasterID] = @SecCustomFormsListMasterID
                                                                         ";
                    ExecuteCommand(Command);


                    // Returns the new GFieldsID, generated with NEWID(), as a one-row result.
                    // Layout columns such as CtrlSize are not set and stay NULL.
                    Command = @"ALTER PROCEDURE [dbo].[usp_SecCustomFormsDetailInsert] (
	@GFormID uniqueidentifier,
	@FieldName nvarchar(50),
	@FieldCaption nvarchar(50),
	@FieldTypeCode tinyint,
	@FieldSize int,
	@FieldSizeDecimal int,
	@GSecCustomFormsListMasterID uniqueidentifier,
	@DependFieldName nvarchar(50),
	@GCompanyID uniqueidentifier,
	@GParentFieldsID uniqueidentifier,
	@Command text,
	@DependFieldType int,
	@FieldOrder int,
	@IsVisible bit,
	@IsEnabled bit
)
AS

SET NOCOUNT ON

DECLARE @GFieldsID uniqueidentifier
SET @GFieldsID = NEWID()

INSERT INTO [SecCustomFormsDetail] (
	[GFieldsID],
	[GFormID],
	[FieldName],
	[FieldCaption],
	[FieldTypeCode],
	[FieldSize],
	[FieldSizeDecimal],
	[GSecCustomFormsListMasterID],
	[DependFieldName],
	[GCompanyID],
    [GParentFieldsID],
	[Command],
	[DependFieldType],
	FieldOrder,
	IsVisible,
	IsEnabled
) VALUES (
	@GFieldsID,
	@GFormID,
	@FieldName,
	@FieldCaption,
	@FieldTypeCode,
	@FieldSize,
	@FieldSizeDecimal,
	@GSecCustomFormsListMasterID,
	@DependFieldName,
	@GCompanyID,
    @GParentFieldsID,
	@Command,
	@DependFieldType,
	@FieldOrder,
	@IsVisible,
	@IsEnabled
)

SELECT @GFieldsID AS GFieldsID  ";
                    ExecuteCommand(Command);
        
                        // Reads through View_SecCustomFormsDetail, so a detail row whose
                        // FieldTypeCode is not in SecCustomFieldType is not found.
                        Command = @"ALTER PROCEDURE [dbo].[usp_SecCustomFormsDetailSelect] (
	@GFieldsID uniqueidentifier
)
AS

SET NOCOUNT ON

SELECT *
FROM
	[View_SecCustomFormsDetail]
WHERE
	[GFieldsID] = @GFieldsID
    ";
                    ExecuteCommand(Command);

                    Command = @"ALTER PROCEDURE [dbo].[usp_SecCustomFormsListSelectBySecCustomFormsListId] (
	@ListID int
)
AS

SET NOCOUNT ON

SELECT
	[ListID],
	[GListID],
	[GSecCustomFormsListMasterID],
	[ListValue],
	[ListDisplay],
	[GCompanyID]
FROM
	[SecCustomFormsList]
WHERE
	[ListID] = @ListID
        ";
                    ExecuteCommand(Command);
                    // Rebinds dtl.* to the current SecCustomFormsDetail columns, including those
                    // just added. Without this ALTER the view would keep the column list it had
                    // when it was last defined.
                    Command = @"Alter VIEW [dbo].[View_SecCustomFormsDetail]
AS
SELECT     dtl.*, dbo.SecCustomFieldType.FieldTypeName
FROM         dbo.SecCustomFormsDetail dtl INNER JOIN
	dbo.SecCustomFieldType ON dtl.FieldTypeCode = dbo.SecCustomFieldType.FieldTypeCode
";
                    ExecuteCommand(Command);

                    // The table and its default go in one batch. The default lets inserts omit
                    // GFormToUserID.
                    Command = @"CREATE TABLE [dbo].[SecCustomFormToUser](
	[GFormToUserID] [uniqueidentifier] NOT NULL,
	[GFormID] [uniqueidentifier] NOT NULL,
	[GUserID] [uniqueidentifier] NOT NULL,
	[CreatedBy] [nvarchar](50) NOT NULL,
	[CreatedDate] [nchar](10) NOT NULL,
	[LastUpdatedBy] [nvarchar](50) NOT NULL,
	[LastUpdatedDate] [nchar](10) NOT NULL,
    CONSTRAINT [PK_SecCustomFormToUser] PRIMARY KEY CLUSTERED 
(
	[GFormToUserID] ASC
) ON [PRIMARY]
) ON [PRIMARY]

ALTER TABLE [dbo].[SecCustomFormToUser] ADD  CONSTRAINT [DF_SecCustomFormToUser_GFormToUserID]  DEFAULT (newid()) FOR [GFormToUserID] ";
                    ExecuteCommand(Command);

                    // Includes LovSelectQuery and returns the new GUID as a one-row result. The
                    // parameter is nvarchar(2000), while the column may be wider.
                    Command = @"ALTER PROCEDURE [dbo].[usp_SecCustomFormsListMasterInsert] (
	                    @ListName nvarchar(50),
	                    @ListKind tinyint,
	                    @LovTableName nvarchar(50),
	                    @LovFieldValue nvarchar(50),
	                    @LovFieldDisplay nvarchar(50),
	                    @LovSelectQuery nvarchar(2000),
	                    @GCompanyID uniqueidentifier
                    )
                    AS

                    SET NOCOUNT ON
                    Declare @GSecCustomFormsListMasterID uniqueidentifier
                    Set @GSecCustomFormsListMasterID = NEWID()

                    INSERT INTO [SecCustomFormsListMaster] (
	                    [GSecCustomFormsListMasterID],
	                    [ListName],
	                    [ListKind],
	                    [LovTableName],
	                    [LovFieldValue],
	                    [LovFieldDisplay],
	                    LovSelectQuery,
	                    [GCompanyID]
                    ) VALUES (
	                    @GSecCustomFormsListMasterID,
	                    @ListName,
	                    @ListKind,
	                    @LovTableName,
	                    @LovFieldValue,
	                    @LovFieldDisplay,
	                    @LovSelectQuery,
	                    @GCompanyID
                    )

                    SELECT @GSecCustomFormsListMasterID AS GSecCustomFormsListMasterID ";
                    ExecuteCommand(Command);

                    // SecCustomViews is created without the layout columns. The ALTER ADDs for
                    // CtrlSize and the others follow it, so a fresh table gets them as well as an
                    // existing one, before View_SecCustomView selects them.
                    Command = @"CREATE TABLE [dbo].[SecCustomViews](
	                            [SecCustomViewsID] [uniqueidentifier] NOT NULL,
	                            [GFieldsID] [uniqueidentifier] NOT NULL,
	                            [GActivityID] [uniqueidentifier] NOT NULL,
	                            [IsVisible] [bit] NOT NULL,
	                            [IsEnabled] [bit] NOT NULL,
	                            [GCompanyID] [uniqueidentifier] NULL,
	                            [CreatedBy] [uniqueidentifier] NULL,
	                            [CreatedDate] [nchar](10) NULL,
                             CONSTRAINT [PK_SecCustomViews] PRIMARY KEY CLUSTERED 
                            (
	                            [SecCustomViewsID] ASC
                            ) ON [PRIMARY]
                            ) ON [PRIMARY] ";
                    ExecuteCommand(Command);

                    // Gives SecCustomViewsID a NEWID() default so inserts may omit it. It fails if
                    // the column already has a default.
                    Command = @"ALTER TABLE [dbo].[SecCustomViews] ADD  CONSTRAINT [DF_SecCustomViews_SecCustomViewsID]  DEFAULT (newid()) FOR [SecCustomViewsID]";
                    ExecuteCommand(Command);

                    Command = "ALTER TABLE SecCustomViews Add CtrlSize nvarchar(50) null ";
                    ExecuteCommand(Command);

                     Command = "ALTER TABLE SecCustomViews Add CtrlLocation nvarchar(50) null ";
                    ExecuteCommand(Command);

                     Command = "ALTER TABLE SecCustomViews Add lblSize nvarchar(50) null ";
                    ExecuteCommand(Command);

                     Command = "ALTER TABLE SecCustomViews Add lblLocation nvarchar(50) null ";
                    ExecuteCommand(Command);
                     
                    Command = "ALTER TABLE SecCustomViews Add frmSize nvarchar(50) null ";
                    ExecuteCommand(Command);

                    // Placeholder so that the ALTER below works whether or not the view existed.
                    Command = @"CREATE VIEW View_SecCustomView AS Select 1 as Id";
                    ExecuteCommand(Command);

                    // Lists one row per SecCustomViews entry, joined to its detail field and field
                    // type. All joins are INNER, so an entry whose GFieldsID or FieldTypeCode has
                    // no match is left out.
                    Command = @"ALTER VIEW [dbo].[View_SecCustomView]
                            AS
                            SELECT        dbo.SecCustomViews.SecCustomViewsID, dbo.SecCustomViews.GFieldsID, dbo.SecCustomViews.GActivityID, dbo.SecCustomViews.IsVisible, dbo.SecCustomViews.IsEnabled, 
                                                     dbo.SecCustomFormsDetail.GFormID, dbo.SecCustomFormsDetail.FieldName, dbo.SecCustomFormsDetail.FieldCaption, dbo.SecCustomFormsDetail.FieldTypeCode, dbo.SecCustomFormsDetail.FieldSize, 
                                                     dbo.SecCustomFormsDetail.FieldSizeDecimal, dbo.SecCustomFormsDetail.GSecCustomFormsListMasterID, dbo.SecCustomFormsDetail.DependFieldName, dbo.SecCustomFormsDetail.FieldOrder, 
                                                     dbo.SecCustomFieldType.FieldTypeName, dbo.SecCustomViews.GCompanyID, dbo.SecCustomViews.CreatedBy, dbo.SecCustomViews.CreatedDate, dbo.SecCustomViews.CtrlSize, dbo.SecCustomViews.CtrlLocation, dbo.SecCustomViews.lblSize, 
                         dbo.SecCustomViews.lblLocation ,  dbo.SecCustomViews.frmSize

                            FROM            dbo.SecCustomFormsDetail INNER JOIN
                                                     dbo.SecCustomViews ON dbo.SecCustomFormsDetail.GFieldsID = dbo.SecCustomViews.GFieldsID INNER JOIN
                                                     dbo.SecCustomFieldType ON dbo.SecCustomFormsDetail.FieldTypeCode = dbo.SecCustomFieldType.FieldTypeCode";
                    ExecuteCommand(Command);

        }

        /// <summary>
        /// Registers five view names in SecCustomTables. Each insert is guarded by IF NOT EXISTS on
        /// TableName, so a rerun adds nothing, and an existing row with the same name keeps its own
        /// description and GUID even if they differ from these.
        /// </summary>
        void Fill_Tables()
        {
	                    string Command = @"if NOT Exists (Select Top 1 [TableName] From [SecCustomTables] Where [TableName] = 'View_KalaServiceWithGroup')
                            INSERT INTO [dbo].[SecCustomTables] ([TableName],[TableDesc],[GTableID]) 
                                    VALUES ('View_KalaServiceWithGroup', N'لیست کالاها', 
                                                '9B847022-9EE3-4420-B63E-70957BE67958')";
	                    ExecuteCommand(Command);
        
	                    Command = @"if NOT Exists (Select Top 1 [TableName] From [SecCustomTables] Where [TableName] = 'View_Customer')
                            INSERT INTO [dbo].[SecCustomTables] ([TableName],[TableDesc],[GTableID]) 
                                    VALUES ('View_Customer', N'لیست مشتریان', 
                                                '8FDA435D-C2D7-4BD2-8ADB-7EFEFA829330')";
	                    ExecuteCommand(Command);


	                    Command = @"if NOT Exists (Select Top 1 [TableName] From [SecCustomTables] Where [TableName] = 'View_Employ')
	                         INSERT INTO [dbo].[SecCustomTables] ([TableName],[TableDesc],[GTableID]) 
                                    VALUES ('View_Employ', N'لیست پرسنل', 
				                            'A30AE0EC-B62F-46F8-A5EE-ABA16C183E74') ";
	                    ExecuteCommand(Command);

	                    Command = @"if NOT Exists (Select Top 1 [TableName] From [SecCustomTables] Where [TableName] = 'View_CenterProjects')
	                        INSERT INTO [dbo].[SecCustomTables] ([TableName],[TableDesc],[GTableID]) VALUES ('View_CenterProjects', N'لیست مراکز/پروژه', 
				                    '15FBAEFE-2667-45BC-B07D-15E7DAC6EC91') ";
	                    ExecuteCommand(Command);

	                    Command = @"if NOT Exists (Select Top 1 [TableName] From [SecCustomTables] Where [TableName] = 'View_Inv')
	                        INSERT INTO [dbo].[SecCustomTables] ([TableName],[TableDesc],[GTableID]) VALUES ('View_Inv', N'لیست انبار', 
				                        '45F5197A-AF7F-4C5E-B3FA-CCA53D5AAA5C') ";
	                    ExecuteCommand(Command);
        }


        /// <summary>
        /// Adds person detail columns and a default for PersonDesc, then redefines View_Persons and
        /// View_StructureKartabl to show them. The default applies only to rows inserted later
        /// without a PersonDesc; existing rows are not changed.
        /// </summary>
        void Alter_Person()
        {
	                // One ALTER adds all six columns. If any of them already exists, the whole ADD
	                // fails and none is added.
	                string Command = @"ALTER TABLE [dbo].[Persons] ADD 
	[PersonFamily] [nvarchar](50) NULL,
	[PersonCode] [nvarchar](50) NULL,
	[PersonCodeMelli] [nvarchar](10) NULL,
	[PersonTel] [nvarchar](50) NULL,
	[PersonFather] [nvarchar](50) NULL,
	[PersonAddress] [nvarchar](500) NULL";
	                ExecuteCommand(Command);
                            
	                // PersonDesc must already exist. The statement fails if the column already has
	                // a default.
	                Command = @"ALTER TABLE dbo.Persons ADD CONSTRAINT
	DF_Persons_PersonDesc DEFAULT 'توضیحات' FOR PersonDesc";
	                ExecuteCommand(Command);

	                // Replaces the View_Persons definition from Create_View with one that also
	                // lists the new person columns.
	                Command = @"ALTER VIEW [dbo].[View_Persons]
AS
SELECT  dbo.Persons.PersonID, dbo.Persons.PersonName, dbo.Persons.PersonDesc, dbo.Structures.stName, dbo.Persons.GPersonID, dbo.Persons.GstID, dbo.Persons.GCompanyID, dbo.Persons.PersonFamily, 
        dbo.Persons.PersonCode, dbo.Persons.PersonCodeMelli, dbo.Persons.PersonTel, dbo.Persons.PersonFather, dbo.Persons.PersonAddress
FROM   dbo.Persons LEFT OUTER JOIN dbo.Structures ON dbo.Persons.GstID = dbo.Structures.GstID";
	                ExecuteCommand(Command);

	                // All joins are INNER, so a kartabl row appears only if its structure, its
	                // StructureToPerson link and that link's person all exist. The cursor version
	                // of UpdateHasLetter reads GUserID from this view by GStructureID or by
	                // GPersonID.
	                Command = @"ALTER VIEW [dbo].[View_StructureKartabl]
AS
    SELECT dbo.Structures.stName, dbo.StructureKartabl.StKarID, dbo.StructureKartabl.GStKarID, dbo.StructureKartabl.GCompanyID, dbo.StructureKartabl.GUserID, dbo.StructureKartabl.GStructureID, 
    dbo.StructureKartabl.GStructureToPersonID, dbo.Persons.PersonName, dbo.StructureToPerson.GPersonID, dbo.Persons.PersonFamily, dbo.Persons.PersonCode, dbo.Persons.PersonCodeMelli, 
    dbo.Persons.PersonTel, dbo.Persons.PersonFather, dbo.Persons.PersonAddress
FROM  dbo.StructureKartabl INNER JOIN
    dbo.Structures ON dbo.StructureKartabl.GStructureID = dbo.Structures.GstID INNER JOIN
    dbo.StructureToPerson ON dbo.StructureKartabl.GStructureToPersonID = dbo.StructureToPerson.StructureToPersonID INNER JOIN
    dbo.Persons ON dbo.StructureToPerson.GPersonID = dbo.Persons.GPersonID";
	                ExecuteCommand(Command);
        }
  
        /// <summary>
        /// Rewrites six insert procedures so that each one generates its row's GUID key with
        /// NEWID(), inserts it with the given values, and returns it as a one-row result named
        /// after the key column. Callers learn the key only from that result set. Each procedure is
        /// altered in its own command, because ALTER PROCEDURE must be the first statement in its
        /// batch.
        /// </summary>
        void Alter_Procedure()
        {
	                // GkParentID comes from the caller. Alter_Tables adds that column to Kelase.
	                string Command = @"ALTER PROCEDURE [dbo].[usp_KelaseInsert] (
	@kCode nvarchar(50),
	@kName nvarchar(50),
	@GkParentID uniqueidentifier
)
AS

SET NOCOUNT ON

Declare @gkid uniqueidentifier

set @gkid = NEWID()

INSERT INTO [Kelase] (
	GkID,
	[kCode],
	[kName],
	[GkParentID]
) VALUES (
	@gkid,
	@kCode,
	@kName,
	@GkParentID
)

SELECT @gkid AS GkID";
	                ExecuteCommand(Command);

	                // Same NEWID() pattern for ResultPurSuit; the key is returned as GrpID.
	                Command = @"ALTER PROCEDURE [dbo].[usp_ResultPurSuitInsert] 
(
	@rpName nvarchar(50)
)
AS

SET NOCOUNT ON

declare @GrpID uniqueidentifier

Set @GrpID = NEWID()

INSERT INTO [ResultPurSuit] (
	[GrpID],
	[rpName]
) VALUES (
	@GrpID,
	@rpName
)

SELECT @GrpID AS GrpID";
	                ExecuteCommand(Command);

	                Command = @"ALTER PROCEDURE [dbo].[usp_ResourceInsert] (
	@ResourceCode varchar(50),
	@resourceName nvarchar(50),
	@Count int,
	@Description nvarchar(50)
)
AS

SET NOCOUNT ON
DECLARE @GResourceID uniqueidentifier
SET @GResourceID = NEWID()

INSERT INTO [Resource] (
	[GResourceID],
	[ResourceCode],
	[resourceName],
	[Count],
	[Description]
) VALUES (
	@GResourceID,
	@ResourceCode,
	@resourceName,
	@Count,
	@Description
)
SELECT @GResourceID AS GResourceID";
	                ExecuteCommand(Command);

	                Command = @"ALTER PROCEDURE [dbo].[usp_DocumentInsert] 
(
	@DocumentName nvarchar(50)
)
AS

SET NOCOUNT ON
DECLARE @GDocumentID Uniqueidentifier
SET @GDocumentID = NEWID()

INSERT INTO [Document] (
	[GDocumentID],
	[DocumentName]
) VALUES (
	@GDocumentID,
	@DocumentName
)

SELECT @GDocumentID AS GDocumentID";
	                ExecuteCommand(Command);

	                // Sets only the GUID sender. The old int Sender and MainPageID columns are
	                // left out, which works because Alter_Tables made them nullable. GMainPageID
	                // is not set here.
	                Command = @"ALTER PROCEDURE [dbo].[usp_MessagesInsert] (
	@GSenderID UNIQUEIDENTIFIER,
	@SubjectDesc nvarchar(100),
	@MessageDesc nvarchar(2000),
	@MessageStatusCode tinyint,
	@MessageDate DateTime
)
AS

SET NOCOUNT ON

DECLARE @GMessageID UNIQUEIDENTIFIER

SET @GMessageID = NEWID()

INSERT INTO [Messages] (
	[GMessageID],
	[GSenderID],
	[SubjectDesc],
	[MessageDesc],
	[MessageStatusCode],
	[MessageDate]
) VALUES (
	@GMessageID,
	@GSenderID,
	@SubjectDesc,
	@MessageDesc,
	@MessageStatusCode,
	@MessageDate
)

SELECT @GMessageID AS GMessageID";
	                ExecuteCommand(Command);

	                // Inserts with GUIDs only. MessageID and UserID were made nullable in
	                // Alter_Tables so these rows can omit them. isRead and ReadDateTime are not
	                // set here.
	                Command = @"ALTER PROCEDURE [dbo].[usp_MessageRecsInsert] (
	@GMessageID UNIQUEIDENTIFIER,
	@GUserID UNIQUEIDENTIFIER,
	@MsgStatusCode tinyint
)
AS

SET NOCOUNT ON

DECLARE @GMsgRecID UNIQUEIDENTIFIER

SET @GMsgRecID = NEWID()

INSERT INTO [MessageRecs] (
	[GMsgRecID],
	[GMessageID],
	[GUserID],
	[MsgStatusCode]
) VALUES (
	@GMsgRecID,
	@GMessageID,
	@GUserID,
	@MsgStatusCode
)

SELECT @GMsgRecID AS GMsgRecID";
	                ExecuteCommand(Command);
        }

        /// <summary>
        /// Prepares the tables for GUID keys. It adds nullable GUID columns, fills them by joining
        /// old int ids to the GUID of the referenced row, and makes old int columns nullable so new
        /// rows can be written with GUIDs alone. It also adds HasLetter, the Bpm tables and several
        /// columns that later steps select. Most statements are separate commands, so one that
        /// fails, for example because a column already exists, does not stop the rest.
        /// </summary>
        void Alter_Tables()
        {
	                string Command =  @"ALTER TABLE AttachedFiles Add GOperID uniqueidentifier";
                    ExecuteCommand(Command);

	                // The two drops are separate commands, so a missing modirID does not stop
	                // GmodirID from being dropped.
	                Command = @"ALTER TABLE Structures Drop Column modirID ";
	                ExecuteCommand(Command);
                    
	                Command = @"ALTER TABLE Structures Drop Column GmodirID ";
	                ExecuteCommand(Command);

	                Command = @"ALTER TABLE Structures Add GCustID uniqueidentifier NULL ";
	                ExecuteCommand(Command);

	                Command = @"ALTER TABLE tua_user Alter Column [uID] nvarchar(50)
                                ALTER TABLE tua_user Alter Column [uPW] nvarchar(50)";
	                ExecuteCommand(Command);
                    
	                // Added here as nvarchar(4000). The later ADD in Alter_SecCustomForms, with a
	                // narrower width, then fails, so this width is the one kept.
	                Command = @"ALTER TABLE SecCustomFormsListMaster Add LovSelectQuery nvarchar(4000)";
	                ExecuteCommand(Command);

	                // All four ADDs go in one batch. The UPDATE batch that follows fills them.
	                Command = @"ALTER TABLE dbo.MainPage ADD GParentID uniqueidentifier NULL
ALTER TABLE dbo.MainPage ADD GPersonID uniqueidentifier NULL
ALTER TABLE dbo.MainPage ADD GStructureID uniqueidentifier NULL
ALTER TABLE dbo.MainPage ADD GuCode uniqueidentifier NULL";
	                ExecuteCommand(Command);

	                // Translates each int link to a GUID through a join: ParentID through a
	                // self-join on MainPage, PersonID through Persons, StructureID through
	                // Structures, and uCode through TUA_User. Example: a page whose ParentID is 5
	                // receives the GMainPageID of the page whose MainPageID is 5. A page with no
	                // match keeps NULL.
	                Command = @"UPDATE MainPage SET GParentID = MainPage_1.GMainPageID
FROM   MainPage INNER JOIN dbo.MainPage AS MainPage_1 ON dbo.MainPage.ParentID = MainPage_1.MainPageID

UPDATE MainPage SET GPersonID = dbo.Persons.GPersonID 
FROM   MainPage INNER JOIN dbo.Persons ON dbo.MainPage.PersonID = dbo.Persons.PersonID

UPDATE MainPage SET GStructureID = dbo.Structures.GstID
FROM   MainPage INNER JOIN dbo.Structures ON dbo.MainPage.StructureID = dbo.Structures.stID

UPDATE MainPage SET GuCode = dbo.TUA_User.GuCode
FROM   MainPage INNER JOIN dbo.TUA_User ON dbo.MainPage.uCode = dbo.TUA_User.uCode";
	                ExecuteCommand(Command);

	                Command = @"ALTER TABLE dbo.Persons ADD GstID uniqueidentifier NULL";
	                ExecuteCommand(Command);
	                // Fills Persons.GstID from the structure with the same stID. A person whose
	                // stID matches no structure stays NULL.
	                Command = @"UPDATE Persons SET GstID = dbo.Structures.GstID 
FROM   Persons INNER JOIN dbo.Structures ON dbo.Structures.stID = dbo.Persons.stID";
	                ExecuteCommand(Command);

	                Command = @"ALTER TABLE dbo.StructureKartabl ADD GUserID uniqueidentifier NULL
ALTER TABLE dbo.StructureKartabl ADD GStructureID uniqueidentifier NULL";
	                ExecuteCommand(Command);

	                // Both GUIDs come from one joined row, so a kartabl row is updated only when
	                // both its structure and its user match. If either is missing, both columns
	                // stay NULL.
	                Command = @"UPDATE StructureKartabl SET 
		GUserID = dbo.TUA_User.GuCode, 
		GStructureID = dbo.Structures.GstID
FROM   StructureKartabl INNER JOIN
		Structures ON dbo.StructureKartabl.StructureID = dbo.Structures.stID INNER JOIN
		TUA_User ON dbo.StructureKartabl.UserID = dbo.TUA_User.uCode";
	                ExecuteCommand(Command);
	                // Makes the old int columns nullable so that usp_StructureKartablInsert can
	                // add rows with GUIDs only.
	                Command = @"ALTER TABLE dbo.StructureKartabl ALTER COLUMN UserID int NULL
ALTER TABLE dbo.StructureKartabl ALTER COLUMN StructureID int NULL";
	                ExecuteCommand(Command);

	                Command = @"ALTER TABLE dbo.Structures ADD CanArchive bit NULL
ALTER TABLE dbo.Structures ADD GstParentID uniqueidentifier NULL
ALTER TABLE dbo.Structures ADD CanErjahSameLevel bit NULL";
	                ExecuteCommand(Command);
	                // The derived table TTT is a second copy of Structures, used to look up the
	                // parent's GUID by stParentID. A structure whose stParentID matches no stID
	                // keeps NULL.
	                Command = @"UPDATE Structures SET GstParentID = TTT.GstID
FROM   Structures INNER JOIN (SELECT GstID, stID FROM dbo.Structures AS Structures_1) AS TTT ON dbo.Structures.stParentID = TTT.stID";
	                ExecuteCommand(Command);

	                // One batch adds the GUID link columns to MessageRecs and Messages and makes
	                // the old int columns nullable. That lets usp_MessagesInsert and
	                // usp_MessageRecsInsert omit the int columns.
	                Command = @"ALTER TABLE dbo.MessageRecs ADD	GMessageID uniqueidentifier NULL
                        ALTER TABLE dbo.MessageRecs ADD GUserID uniqueidentifier NULL

                        ALTER TABLE dbo.Messages ADD GMainPageID uniqueidentifier NULL
                        ALTER TABLE dbo.Messages ADD GSenderID uniqueidentifier NULL

                        ALTER TABLE dbo.MessageRecs ALTER COLUMN MessageID int NULL
                        ALTER TABLE dbo.MessageRecs ALTER COLUMN UserID int NULL

                        ALTER TABLE dbo.Messages ALTER COLUMN MainPageID int NULL
                        ALTER TABLE dbo.Messages ALTER COLUMN Sender int NULL";
	                ExecuteCommand(Command);

	                Command = @"ALTER TABLE dbo.MessageRecs ADD	isRead bit null";
	                ExecuteCommand(Command);

	                Command = @"ALTER TABLE dbo.MessageRecs ADD	ReadDateTime DateTime Null";
	                ExecuteCommand(Command);

	                // One statement adds thirteen columns. If any of them already exists, none is
	                // added, and the copies below then fail as well.
	                Command = @"ALTER TABLE dbo.Erjah ADD
	                        GLetterID uniqueidentifier NULL,
	                        GSenderID uniqueidentifier NULL,
	                        GReceiverID uniqueidentifier NULL,
	                        GSenderSematID uniqueidentifier NULL,
	                        GReceiverSematID uniqueidentifier NULL,
	                        GMainPageID uniqueidentifier NULL,
	                        OperKind tinyint NULL,
	                        IsRead bit NULL,
	                        GFormKindID uniqueidentifier NULL,
	                        IndicatorNo int NULL,
	                        DocumentStatusCode int NULL,
	                        GFormID uniqueidentifier NULL,
	                        FormKindName nvarchar(50) NULL";
	                ExecuteCommand(Command);
	                // Copies the old int links into the new GUID columns before Alter_Erjah drops
	                // the int columns. One UPDATE per command, so a missing old column blocks only
	                // its own copy.
	                Command = @"UPDATE Erjah SET GLetterID = dbo.Letters.GLetterID
FROM   Erjah INNER JOIN dbo.Letters ON dbo.Erjah.LetterID = dbo.Letters.LetterID";
	                ExecuteCommand(Command);
	                Command = @"UPDATE Erjah SET GSenderID = dbo.Persons.GPersonID
FROM   Erjah INNER JOIN dbo.Persons ON dbo.Erjah.SenderID = dbo.Persons.PersonID";
	                ExecuteCommand(Command);
	                Command = @"UPDATE Erjah SET GReceiverID = dbo.Persons.GPersonID
FROM   Erjah INNER JOIN dbo.Persons ON dbo.Erjah.ReceiverID = dbo.Persons.PersonID";
	                ExecuteCommand(Command);
	                Command = @"UPDATE Erjah SET GMainPageID = dbo.MainPage.GMainPageID
FROM   Erjah INNER JOIN dbo.MainPage ON dbo.Erjah.MainPageID = dbo.MainPage.MainPageID";
	                ExecuteCommand(Command);

	                // Adds the GUID links that View_ErjahGroupMaster in Create_View joins and
	                // selects: GErjahGroupID, GStructureID and GPersonID.
	                Command = @"ALTER TABLE dbo.ErjahGroupDetail ADD
	GErjahGroupID uniqueidentifier NULL,
	GPersonID uniqueidentifier NULL,
	GStructureID uniqueidentifier NULL";
	                ExecuteCommand(Command);

	                // One statement adds all nine columns or none. The copies below depend on
	                // them.
	                Command = @"ALTER TABLE dbo.Letters ADD
	GSenderID uniqueidentifier NULL,
	GSenderSematID uniqueidentifier NULL,
	GReceiverID uniqueidentifier NULL,
	GReceiverSematID uniqueidentifier NULL,
	GSendRecID uniqueidentifier NULL,
	GSubjectID uniqueidentifier NULL,
	GKelaseID uniqueidentifier NULL,
	GDocumentID uniqueidentifier NULL,
	GCategoryID uniqueidentifier NULL";
	                ExecuteCommand(Command);
	                // Copies the old int links into the new GUID columns before Alter_Letters drops
	                // the int columns, one UPDATE per command as for Erjah.
	                Command = @"UPDATE Letters SET GSenderID = dbo.Persons.GPersonID
FROM   Letters INNER JOIN dbo.Persons ON dbo.Letters.SenderID = dbo.Persons.PersonID";
	                ExecuteCommand(Command);
	                Command = @"UPDATE Letters SET GSenderSematID = dbo.Structures.GstID
FROM   Letters INNER JOIN dbo.Structures ON dbo.Letters.SenderSematID = dbo.Structures.stID";
	                ExecuteCommand(Command);
	                Command = @"UPDATE Letters SET GReceiverID = dbo.Persons.GPersonID
FROM   Letters INNER JOIN dbo.Persons ON dbo.Letters.ReceiverID = dbo.Persons.PersonID";
	                ExecuteCommand(Command);
	                Command = @"UPDATE Letters SET GReceiverSematID = dbo.Structures.GstID
FROM   Letters INNER JOIN dbo.Structures ON dbo.Letters.ReceiverSematID = dbo.Structures.stID";
	                ExecuteCommand(Command);
	                // Uses SendReceive.GsrID, which Insert_SendReceive_Subject_Kelase later makes
	                // the primary key. The copies for Subject and Kelase follow the same pattern.
	                Command = @"UPDATE Letters SET GSendRecID = dbo.SendReceive.GsrID
FROM   Letters INNER JOIN dbo.SendReceive ON dbo.Letters.SendRecID = dbo.SendReceive.srID";
	                ExecuteCommand(Command);
	                Command = @"UPDATE Letters SET GSubjectID = dbo.Subject.GsID
FROM   Letters INNER JOIN dbo.Subject ON dbo.Letters.SubjectID = dbo.Subject.sID";
	                ExecuteCommand(Command);
	                Command = @"UPDATE Letters SET GKelaseID = dbo.Kelase.GkID
FROM   Letters INNER JOIN dbo.Kelase ON dbo.Letters.KelaseID = dbo.Kelase.kID";
	                ExecuteCommand(Command);
	                Command = @"UPDATE Letters SET GDocumentID = dbo.[Document].GDocumentID
FROM   Letters INNER JOIN dbo.[Document] ON dbo.Letters.DocumentID = dbo.[Document].DocumentID";
	                ExecuteCommand(Command);

	                // Makes the int columns nullable so that usp_UserKartablInsert can insert
	                // GUIDs only.
	                Command = @"ALTER TABLE UserKartabl ALTER COLUMN UserID int NULL
ALTER TABLE UserKartabl ALTER COLUMN PersonID int NULL";
	                ExecuteCommand(Command);
	                // Uses LEFT OUTER joins, so every UserKartabl row is updated. A row whose
	                // UserID or PersonID matches nothing gets NULL in the matching GUID column,
	                // replacing any value it held.
	                Command = @"UPDATE UserKartabl SET 
	GUserID = dbo.TUA_User.GuCode, 
	GPersonID = dbo.Persons.GPersonID 
FROM         dbo.UserKartabl LEFT OUTER JOIN
                      dbo.Persons ON dbo.UserKartabl.PersonID = dbo.Persons.PersonID LEFT OUTER JOIN
                      dbo.TUA_User ON dbo.UserKartabl.UserID = dbo.TUA_User.uCode";
	                ExecuteCommand(Command);
	                // Returns the new GPersKarID, created by NEWID(), as a one-row result.
	                Command = @"ALTER PROCEDURE [dbo].[usp_UserKartablInsert] (
	@GUserID UNIQUEIDENTIFIER,
	@GPersonID UNIQUEIDENTIFIER
)
AS

SET NOCOUNT ON

DECLARE @GPersKarID UNIQUEIDENTIFIER

SET @GPersKarID = NEWID()

INSERT INTO [UserKartabl] (
	GPersKarID,
	[GUserID],
	[GPersonID]
) VALUES (
	@GPersKarID,
	@GUserID,
	@GPersonID
)

SELECT @GPersKarID AS GPersKarID";
	                ExecuteCommand(Command);

	                Command = @"ALTER PROCEDURE [dbo].[usp_StructureKartablInsert] (
	@GUserID UNIQUEIDENTIFIER,
	@GStructureID UNIQUEIDENTIFIER
)
AS

SET NOCOUNT ON

DECLARE @GStKarID UNIQUEIDENTIFIER

SET @GStKarID = NEWID()

INSERT INTO [StructureKartabl] (
	GStKarID,
	[GUserID],
	[GStructureID]
) VALUES (
	@GStKarID,
	@GUserID,
	@GStructureID
)

SELECT @GStKarID AS GStKarID";
	                ExecuteCommand(Command);

	                // New GUID columns for LetterTemplate and PreLetters. The three ALTERs after
	                // them make the old int columns nullable; no values are copied between them
	                // here.
	                Command = "ALTER TABLE [dbo].[LetterTemplate] Add [GLetterID] [uniqueidentifier] NULL";
	                ExecuteCommand(Command);

	                Command = "ALTER TABLE [dbo].[LetterTemplate] Add [GTemplateID] [uniqueidentifier] NULL";
	                ExecuteCommand(Command);

	                Command = "ALTER TABLE [dbo].[PreLetters] Add [GCreatedSematID] [uniqueidentifier] NULL";
	                ExecuteCommand(Command);

	                Command = "ALTER TABLE [dbo].[LetterTemplate] ALTER COLUMN [LetterID] [int] NULL";
	                ExecuteCommand(Command);

	                Command = "ALTER TABLE [dbo].[LetterTemplate] ALTER COLUMN [TemplateID] [int] NULL";
	                ExecuteCommand(Command);

	                Command = "ALTER TABLE [dbo].[PreLetters] ALTER COLUMN [CreatedSematID] [int] NULL";
	                ExecuteCommand(Command);

	                Command = "ALTER TABLE [dbo].[Kelase] Add [GkParentID] [uniqueidentifier] NULL";
	                ExecuteCommand(Command);

	                // The flag that the UpdateHasLetter trigger sets to 1. It starts as NULL for
	                // existing users.
	                Command = "ALTER TABLE TUA_User Add HasLetter bit NULL";
	                ExecuteCommand(Command);

	                // Makes Category a nullable single character. View_Letters selects it.
	                Command = "ALTER TABLE Letters ALTER COLUMN Category char(1) NULL";
	                ExecuteCommand(Command);

	                // The five Bpm tables follow. Each CREATE fails on a rerun and leaves the
	                // existing table as it is. View_BpmProcessStep in Create_View, which runs
	                // after this step, joins BpmAction and BpmDocumentStatus by their tinyint
	                // codes.
	                Command = @"CREATE TABLE [dbo].[BpmAction](
	[ActionCode] [tinyint] NOT NULL,
	[ActionTitle] [nvarchar](50) NOT NULL,
 CONSTRAINT [PK_BpmAction] PRIMARY KEY CLUSTERED 
(
	[ActionCode] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]";
	                ExecuteCommand(Command);

	                Command = @"CREATE TABLE [dbo].[BpmDocumentStatus](
	[DocumentStatusCode] [tinyint] NOT NULL,
	[DocumentStatusTitle] [nvarchar](50) NOT NULL,
	[WorkflowStatusCode] [tinyint] NULL,
 CONSTRAINT [PK_BpmDocumentStatus] PRIMARY KEY CLUSTERED 
(
	[DocumentStatusCode] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]";
	                ExecuteCommand(Command);

	                // GBpmProcessID is the clustered key and BpmProcessID is an IDENTITY counter.
	                // The step, sender and receiver tables follow the same two-column pattern.
	                Command = @"CREATE TABLE [dbo].[BpmProcess](
	[BpmProcessID] [int] IDENTITY(1,1) NOT NULL,
	[GBpmProcessID] [uniqueidentifier] NOT NULL,
	[ProcessTitle] [nvarchar](100) NOT NULL,
	[GFormsID] [uniqueidentifier] NOT NULL,
	[GCompanyID] [uniqueidentifier] NULL,
 CONSTRAINT [PK_BpmProcess] PRIMARY KEY CLUSTERED 
(
	[GBpmProcessID] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]";
	                ExecuteCommand(Command);

	                Command = @"CREATE TABLE [dbo].[BpmProcessReciver](
	[BpmProcessReciverID] [int] IDENTITY(1,1) NOT NULL,
	[GBpmProcessReciverID] [uniqueidentifier] NOT NULL,
	[GBpmProcessStepID] [uniqueidentifier] NOT NULL,
	[ReciverKind] [tinyint] NOT NULL,
	[GReceiverSematID] [uniqueidentifier] NULL,
	[NextActionCodes] [nvarchar](50) NULL,
	[NextActionNames] [nvarchar](100) NULL,
	[Conditions] [nvarchar](100) NULL,
	[GCompanyID] [uniqueidentifier] NULL,
 CONSTRAINT [PK_BpmProcessReciver] PRIMARY KEY CLUSTERED 
(
	[GBpmProcessReciverID] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]";
	                ExecuteCommand(Command);

	                Command = @"CREATE TABLE [dbo].[BpmProcessSender](
	[BpmProcessSenderID] [int] IDENTITY(1,1) NOT NULL,
	[GBpmProcessSenderID] [uniqueidentifier] NOT NULL,
	[GBpmProcessStepID] [uniqueidentifier] NOT NULL,
	[GSenderSematID] [uniqueidentifier] NOT NULL,
	[GCompanyID] [uniqueidentifier] NULL,
 CONSTRAINT [PK_BpmProcessSender] PRIMARY KEY CLUSTERED 
(
	[GBpmProcessSenderID] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]";
	                ExecuteCommand(Command);

	                Command = @"CREATE TABLE [dbo].[BpmProcessStep](
	[BpmProcessStepID] [int] IDENTITY(1,1) NOT NULL,
	[GBpmProcessStepID] [uniqueidentifier] NOT NULL,
	[GBpmProcessID] [uniqueidentifier] NOT NULL,
	[Radif] [int] NOT NULL,
	[GFormsID] [uniqueidentifier] NULL,
	[ActionCode] [tinyint] NULL,
	[DocumentStatusCode1] [tinyint] NULL,
	[DocumentStatusCode2] [tinyint] NULL,
	[GCompanyID] [uniqueidentifier] NULL,
	[OldGFormsID] [uniqueidentifier] NULL,
 CONSTRAINT [PK_BpmProcessStep] PRIMARY KEY CLUSTERED 
(
	[GBpmProcessStepID] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]";
	                ExecuteCommand(Command);
        }

        /// <summary>
        /// Creates the lookup views the rest of the program reads. Most are plain CREATEs, which
        /// fail and keep the old definition when the view exists. View_Persons and View_Structures
        /// are first made as one-column placeholders and then altered, so their definitions are
        /// applied either way. This runs after Alter_Tables because the views select GUID columns
        /// added there.
        /// </summary>
        void Create_View()
        {
	                // GuCode is exposed twice, as GUserID and as GuCode, and several columns are
	                // renamed, for example uPW as Password and uTitle as FullName.
	                string Command = @"CREATE VIEW [dbo].[View_User]
                                AS
                                SELECT     uID, uPW AS Password, uName AS UserName, uTitle AS FullName, uActive, uDate, isAdmin, PerSheet, HasMessage, MessageKind, AlarmTypeCode, 
                                                      GuCode AS GUserID, GCompanyID, GuCode, uCode
                                FROM         dbo.TUA_User";
	                ExecuteCommand(Command);

	                Command = @"SELECT     dbo.Messages.GMessageID, dbo.Messages.MessageDate, dbo.Messages.GSenderID, dbo.Messages.SubjectDesc, dbo.Messages.MessageDesc, 
                              dbo.TUA_User.uName AS SenderName, '' AS MessageStatusName, dbo.Messages.GCompanyID, dbo.Messages.GMainPageID, dbo.MessageRecs.GUserID, 
                              dbo.MessageRecs.MsgStatusCode
                        FROM         dbo.TUA_User INNER JOIN
                              dbo.MessageRecs ON dbo.TUA_User.GuCode = dbo.MessageRecs.GUserID INNER JOIN
                              dbo.Messages ON dbo.MessageRecs.GMessageID = dbo.Messages.GMessageID";
	                ExecuteCommand(Command);

	                // One row per group detail. Groups with no detail rows do not appear, since
	                // the join is INNER.
	                Command = @"CREATE VIEW [dbo].[View_ErjahGroupMaster]
                            AS
                            SELECT     dbo.ErjahGroupMaster.ErjahGroupID, dbo.ErjahGroupMaster.ErjahGroupTitle, dbo.ErjahGroupMaster.GErjahGroupID, dbo.ErjahGroupDetail.GStructureID, 
                                                  dbo.ErjahGroupDetail.GPersonID
                            FROM         dbo.ErjahGroupDetail INNER JOIN
                                                  dbo.ErjahGroupMaster ON dbo.ErjahGroupDetail.GErjahGroupID = dbo.ErjahGroupMaster.GErjahGroupID";
	                ExecuteCommand(Command);

	                // Lists kartabl rows whose GPersonID has a Persons match, together with that
	                // person's name.
	                Command = @"CREATE VIEW [dbo].[View_UserKartabl]
AS
SELECT     dbo.UserKartabl.PersKarID, dbo.UserKartabl.GCompanyID, dbo.UserKartabl.GPersKarID, dbo.UserKartabl.GUserID, dbo.UserKartabl.GPersonID, 
                      dbo.Persons.PersonName
FROM         dbo.UserKartabl INNER JOIN
                      dbo.Persons ON dbo.UserKartabl.GPersonID = dbo.Persons.GPersonID";
	                ExecuteCommand(Command);

	                // One-column placeholder so that the ALTER below can set the real definition
	                // whether or not View_Persons existed.
	                Command = @"CREATE VIEW [dbo].[View_Persons]
                        AS
                        SELECT  1 as ID ";
	                ExecuteCommand(Command);

	                Command = @"ALTER VIEW [dbo].[View_Persons]
                            AS
                            SELECT     dbo.Persons.PersonID, dbo.Persons.PersonName, dbo.Persons.PersonDesc, dbo.Structures.stName, dbo.Persons.GPersonID, dbo.Persons.GstID, dbo.Persons.GCompanyID
                            FROM         dbo.Persons LEFT OUTER JOIN dbo.Structures ON dbo.Persons.GstID = dbo.Structures.GstID";
	                ExecuteCommand(Command);

	                Command = @"CREATE VIEW [dbo].[View_Structures]
                        AS SELECT  1 as ID ";
	                ExecuteCommand(Command);

	                // The LEFT OUTER JOIN keeps structures with no linked customer; their CustNo,
	                // CustName, Phone and Address are NULL.
	                Command = @"ALTER VIEW [dbo].[View_Structures]
                            AS
                            SELECT        dbo.Structures.stID, dbo.Structures.stCode, dbo.Structures.stName, dbo.Structures.typeSazmani, dbo.Structures.GstID, dbo.Structures.GCompanyID, dbo.Structures.CanArchive, dbo.Structures.CanErjahSameLevel, 
                                                     dbo.Structures.GstParentID, dbo.Structures.GCustID, dbo.tblCustomer.CustNo, dbo.tblCustomer.CustName, dbo.tblCustomer.Phone, dbo.tblCustomer.Address
                            FROM            dbo.Structures LEFT OUTER JOIN
                                                     dbo.tblCustomer ON dbo.Structures.GCustID = dbo.tblCustomer.GCustomerID";
	                ExecuteCommand(Command);

	                // Shows only processes whose GFormsID matches a SecCustomForms.GFormID.
	                Command = @"CREATE VIEW [dbo].[View_BpmProcess]
                            AS
                            SELECT     dbo.BpmProcess.BpmProcessID, dbo.BpmProcess.GBpmProcessID, dbo.BpmProcess.ProcessTitle, dbo.BpmProcess.GFormsID, dbo.SecCustomForms.FormName, 
                                                  dbo.BpmProcess.GCompanyID
                            FROM         dbo.BpmProcess INNER JOIN dbo.SecCustomForms ON dbo.BpmProcess.GFormsID = dbo.SecCustomForms.GFormID";
	                ExecuteCommand(Command);

	                // The CASE maps ReciverKind 1, 2 and 3 to names; any other value gives a NULL
	                // ReciverKindName. The LEFT join keeps receivers with no matching structure.
	                Command = @"CREATE VIEW [dbo].[View_BpmProcessReciver]
                            AS
                            SELECT     dbo.BpmProcessReciver.BpmProcessReciverID, dbo.BpmProcessReciver.GBpmProcessReciverID, dbo.BpmProcessReciver.GBpmProcessStepID, 
                                                  dbo.BpmProcessReciver.ReciverKind, 
                                                  CASE dbo.BpmProcessReciver.ReciverKind WHEN 1 THEN N'پست خاص' WHEN 2 THEN N'مدير بالايي' WHEN 3 THEN N'انتخاب از چارت سازماني' END AS ReciverKindName, 
                                                  dbo.BpmProcessReciver.GReceiverSematID, dbo.Structures.stName, dbo.BpmProcessReciver.NextActionCodes, dbo.BpmProcessReciver.NextActionNames, 
                                                  dbo.BpmProcessReciver.Conditions, dbo.BpmProcessReciver.GCompanyID
                            FROM         dbo.BpmProcessReciver LEFT OUTER JOIN dbo.Structures ON dbo.BpmProcessReciver.GReceiverSematID = dbo.Structures.GstID";
	                ExecuteCommand(Command);

	                // INNER JOIN, so a sender row is listed only if its GSenderSematID matches a
	                // structure.
	                Command = @"CREATE VIEW [dbo].[View_BpmProcessSender]
                            AS
                            SELECT     dbo.BpmProcessSender.BpmProcessSenderID, dbo.BpmProcessSender.GBpmProcessSenderID, dbo.BpmProcessSender.GBpmProcessStepID, 
                                                  dbo.BpmProcessSender.GSenderSematID, dbo.Structures.stName, dbo.BpmProcessSender.GCompanyID
                            FROM         dbo.BpmProcessSender INNER JOIN dbo.Structures ON dbo.BpmProcessSender.GSenderSematID = dbo.Structures.GstID";
	                ExecuteCommand(Command);

	                // The nested ON clauses chain INNER JOINs, so a step is listed only when its
	                // process, action, form and both status codes all find matches. A step with a
	                // NULL ActionCode or DocumentStatusCode2 is left out.
	                Command = @"CREATE VIEW [dbo].[View_BpmProcessStep]
                        AS
                        SELECT     dbo.BpmProcessStep.BpmProcessStepID, dbo.BpmProcessStep.GBpmProcessStepID, dbo.BpmProcessStep.GBpmProcessID, dbo.BpmProcess.ProcessTitle, 
                                              dbo.BpmProcessStep.Radif, dbo.BpmProcessStep.GFormsID, dbo.SecCustomForms.FormName, dbo.BpmProcessStep.ActionCode, dbo.BpmAction.ActionTitle, 
                                              dbo.BpmProcessStep.DocumentStatusCode1, dbo.BpmDocumentStatus.DocumentStatusTitle AS DocumentStatusTitle1, dbo.BpmProcessStep.DocumentStatusCode2, 
                                              BpmDocumentStatus_1.DocumentStatusTitle AS DocumentStatusTitle2, dbo.BpmProcessStep.GCompanyID, dbo.BpmProcess.BpmProcessID, 
                                              dbo.BpmProcessStep.OldGFormsID
                        FROM         dbo.BpmDocumentStatus AS BpmDocumentStatus_1 INNER JOIN
                                              dbo.BpmDocumentStatus INNER JOIN
                                              dbo.SecCustomForms INNER JOIN
                                              dbo.BpmProcessStep INNER JOIN
                                              dbo.BpmProcess ON dbo.BpmProcessStep.GBpmProcessID = dbo.BpmProcess.GBpmProcessID INNER JOIN
                                              dbo.BpmAction ON dbo.BpmProcessStep.ActionCode = dbo.BpmAction.ActionCode ON dbo.SecCustomForms.GFormID = dbo.BpmProcessStep.GFormsID ON 
                                              dbo.BpmDocumentStatus.DocumentStatusCode = dbo.BpmProcessStep.DocumentStatusCode1 ON 
                                              BpmDocumentStatus_1.DocumentStatusCode = dbo.BpmProcessStep.DocumentStatusCode2";
	                ExecuteCommand(Command);
        }

        /// <summary>
        /// Moves the Answers primary key onto GAnswerID, drops the int ErjahID and LetterID, and
        /// rewrites the four Answers procedures to use GUIDs.
        /// </summary>
        void Alter_Answer()
        {
                    // The foreign keys go first, because Answers cannot drop ErjahID and LetterID
                    // while FK_Answers_Erjah and FK_Answers_Letters cover them. The old key goes
                    // next, because the table can hold only one primary key.
                    string Command = "ALTER TABLE dbo.Answers\r\n\tDROP CONSTRAINT FK_Answers_Letters";
                    ExecuteCommand(Command);

                    Command = "ALTER TABLE dbo.Answers\r\n\tDROP CONSTRAINT FK_Answers_Erjah";
                    ExecuteCommand(Command);

                    Command = "ALTER TABLE dbo.Answers\r\n\tDROP CONSTRAINT PK_Answers";
                    ExecuteCommand(Command);

                    // Fails, and is skipped, if GAnswerID has NULLs or duplicates, leaving Answers
                    // with no primary key.
                    Command = @"ALTER TABLE dbo.Answers ADD CONSTRAINT
	PK_Answers PRIMARY KEY CLUSTERED 
	(
	GAnswerID
	) WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
";
                    ExecuteCommand(Command);

                    // Drops both int columns in one statement, so it fails entirely if either is
                    // already gone.
                    Command = "ALTER TABLE dbo.Answers\r\n\tDROP COLUMN ErjahID, LetterID";
                    ExecuteCommand(Command);
                    
                    Command = @"ALTER PROCEDURE [dbo].[usp_AnswersSelectAll] 
@GErjahID uniqueidentifier
AS

SET NOCOUNT ON

SELECT
	[GAnswerID],
	[GErjahID],
	[GLetterID],
	[AnswerDate],
	[GStructureID],
	[GPersonID],
	[AnswerDesc]
FROM
	[Answers]
Where GErjahID = @GErjahID";
                    ExecuteCommand(Command);

                    Command = @"ALTER PROCEDURE [dbo].[usp_AnswersDelete] (
	@GAnswerID uniqueidentifier
)
AS

SET NOCOUNT ON

DELETE FROM
	[Answers]
WHERE
	[GAnswerID] = @GAnswerID";     
                    ExecuteCommand(Command); 
   
                    // Returns at most one row, since GAnswerID is now the primary key.
                    Command = @"ALTER PROCEDURE [dbo].[usp_AnswersSelect] (
	@GAnswerID UNIQUEIDENTIFIER
)
AS

SET NOCOUNT ON

SELECT
	[GAnswerID],
	[GErjahID],
	[GLetterID],
	[AnswerDate],
	[GStructureID],
	[GPersonID],
	[AnswerDesc]
FROM
	[Answers]
WHERE
	[GAnswerID] = @GAnswerID";
                    ExecuteCommand(Command);

                    // Overwrites all six fields of the matching answer. NULL parameters write
                    // NULL.
                    Command = @"ALTER PROCEDURE [dbo].[usp_AnswersUpdate] (
	@GAnswerID uniqueidentifier,
	@GErjahID uniqueidentifier,
	@GLetterID uniqueidentifier,
	@AnswerDate datetime,
	@GStructureID uniqueidentifier,
	@GPersonID uniqueidentifier,
	@AnswerDesc nvarchar(1000)
)
AS

SET NOCOUNT ON

UPDATE
	[Answers]
SET
	[GErjahID] = @GErjahID,
	[GLetterID] = @GLetterID,
	[AnswerDate] = @AnswerDate,
	[GStructureID] = @GStructureID,
	[GPersonID] = @GPersonID,
	[AnswerDesc] = @AnswerDesc
WHERE
	[GAnswerID] = @GAnswerID
";
	                    ExecuteCommand(Command);
        }

        /// <summary>
        /// Adds SessionPDate and SessionPRegister to Session as ten-character text and shows them
        /// in View_Session and usp_SessionInsert. It then installs usp_Schedule and the two
        /// calendar functions it calls. Each routine is created and then altered, so the final text
        /// is applied whether or not the routine already existed.
        /// </summary>
        void Alter_Session()
        {
	                // Both columns are added in one statement. If either already exists, neither
	                // is added.
	                string Command = @"ALTER TABLE [dbo].[Session] ADD 
	                    [SessionPDate] [nchar](10) NULL,
	                    [SessionPRegister] [nchar](10) NULL";
	                ExecuteCommand(Command);

	                // INNER JOIN on SessionType, so a session whose GSessionTypeID has no type row
	                // is hidden from the view.
	                Command = @"ALTER VIEW [dbo].[View_Session]
AS
SELECT        dbo.Session.SessionID, dbo.Session.SessionNo, dbo.Session.SessionDescription, dbo.Session.StartTime, dbo.Session.EndTime, dbo.Session.GSessionID, dbo.Session.GCompanyID, 
                         dbo.Session.GSessionTypeID, dbo.SessionType.SessionName, dbo.Session.SessionPDate, dbo.Session.SessionPRegister
FROM            dbo.Session INNER JOIN
                         dbo.SessionType ON dbo.Session.GSessionTypeID = dbo.SessionType.GSessionTypeID";
	                ExecuteCommand(Command);

	                // Returns the new GSessionID, made with NEWID(), as a one-row result.
	                Command = @"ALTER PROCEDURE [dbo].[usp_SessionInsert] (
	                @GSessionTypeID uniqueidentifier,
	                @SessionNo int,
	                @SessionPDate nchar(10),
	                @SessionPRegister nchar(10),
	                @SessionDescription nvarchar(50),
	                @StartTime nchar(10),
	                @EndTime nchar(10)
                )
                AS

                SET NOCOUNT ON

                Declare @GSessionID uniqueidentifier

                Set @GSessionID = NEWID()

                INSERT INTO [Session] (
	                [GSessionID],
	                [GSessionTypeID],
	                [SessionNo],
	                [SessionPDate],
	                [SessionPRegister],
	                [SessionDescription],
	                [StartTime],
	                [EndTime]
                ) VALUES (
	                @GSessionID,
	                @GSessionTypeID,
	                @SessionNo,
	                @SessionPDate,
	                @SessionPRegister,
	                @SessionDescription,
	                @StartTime,
	                @EndTime
                )

                SELECT @GSessionID AS GSessionID ";
	                ExecuteCommand(Command);

	                // First body of usp_Schedule; the ALTER that follows replaces it. DATEADD(wk,
	                // DATEDIFF(wk,0,GETDATE()), n) counts whole weeks from day 0 of the datetime
	                // range, which is a Monday, so n = 0 is Monday and n = -2 the Saturday before.
	                // DateMDToSHD returns 'dd/mm/yyyy'. The header takes characters 4 to 6 and 1
	                // to 2 to show 'mm/dd'. The range bounds are rebuilt as 'yyyy/mm/dd', so the
	                // text BETWEEN works when SessionPDate is held in that order.
	                Command = @"CREATE PROCEDURE [dbo].[usp_Schedule]
                (
	                @GPersonID uniqueidentifier,
	                @Week int
                )
                AS
                BEGIN

	                CREATE TABLE #tmp ( Saturday NVARCHAR(200),
		                Sunday NVARCHAR(200),
		                Monday NVARCHAR(200),
		                Tuesday NVARCHAR(200),
		                Wednesday NVARCHAR(200),
		                Thursday NVARCHAR(200),
		                Friday NVARCHAR(200),
		                ID INT,
		                TimeOfDay NVARCHAR(50)
                  )

	                declare @i int = 0

	                while (@i < 17)
		                Begin
			                insert into #tmp values('','','','','','','',@i, Cast(6 + @i as nvarchar(20)) + N'تا ' + Cast(7 + @i as nvarchar(20)))
		                Set @i = @i + 1
	                End

	                declare @Saturday nvarchar(100) = dbo.DateMDToSHD(DATEADD(wk, DATEDIFF(wk,0,GETDATE()), -2+ (7*@Week))), 
	                @Sunday nvarchar(100) =  dbo.DateMDToSHD(DATEADD(wk, DATEDIFF(wk,0,GETDATE()), -1+ (7*@Week))), 
	                @Monday nvarchar(100) = dbo.DateMDToSHD(DATEADD(wk, DATEDIFF(wk,0,GETDATE()), 0+ (7*@Week))), 
	                @Tuesday nvarchar(100)= dbo.DateMDToSHD(DATEADD(wk, DATEDIFF(wk,0,GETDATE()), 1+ (7*@Week))), 
	                @Wednesday nvarchar(100)= dbo.DateMDToSHD(DATEADD(wk, DATEDIFF(wk,0,GETDATE()), 2+ (7*@Week))), 
	                @Thursday nvarchar(100)= dbo.DateMDToSHD(DATEADD(wk, DATEDIFF(wk,0,GETDATE()), 3+ (7*@Week))), 
	                @Friday nvarchar(100) = dbo.DateMDToSHD(DATEADD(wk, DATEDIFF(wk,0,GETDATE()), 4+ (7*@Week)))


	                Update #tmp set 
	                Saturday =N'شنبه - '  + SUBSTRING(@Saturday , 4 ,3 ) + SUBSTRING(@Saturday , 1 ,2 ) , 
	                Sunday = N'یک شنبه - '  + SUBSTRING(@Sunday , 4 ,3 ) + SUBSTRING(@Sunday , 1 ,2 ) , 
	                Monday =N'دو شنبه - '  + SUBSTRING(@Monday , 4 ,3) + SUBSTRING(@Monday , 1 ,2 ) , 
	                Tuesday =N'سه شنبه - ' + SUBSTRING(@Tuesday , 4 ,3 ) + SUBSTRING(@Tuesday , 1 ,2 ) , 
	                Wednesday =N'چهار شنبه - ' + SUBSTRING(@Wednesday , 4 ,3 ) + SUBSTRING(@Wednesday , 1 ,2 ) ,  
	                Thursday =N'پنج شنبه - ' + SUBSTRING(@Thursday , 4 ,3 ) + SUBSTRING(@Thursday , 1 ,2 ) ,  
	                Friday =N'جمعه - ' + SUBSTRING(@Friday , 4 ,3 ) + SUBSTRING(@Friday , 1 ,2 ) , 
	                TimeOfDay = N' ساعت '
	                WHERE ID = 0

	                declare @StartWeek nchar(10) = dbo.DateMDToSHD(DATEADD(wk, DATEDIFF(wk,0,GETDATE()), -2+ (7*@Week)))
	                declare @EndWeek nchar(10) =  dbo.DateMDToSHD(DATEADD(wk, DATEDIFF(wk,0,GETDATE()), 4+(7*@Week))) 
	
	                set @StartWeek = SUBSTRING(@StartWeek , 7 ,4 ) + SUBSTRING(@StartWeek , 3 ,4 ) + SUBSTRING(@StartWeek , 1 ,2 ) 
	                set @EndWeek = SUBSTRING(@EndWeek , 7 ,4 ) + SUBSTRING(@EndWeek , 3 ,4 ) + SUBSTRING(@EndWeek , 1 ,2 ) 

	                select  SessionPDate ,DATEPART(dw,dbo.DateSHDTOMD(SessionPDate)) as SessionDayWeek, SessionDescription , StartTime , EndTime 
	                INTO #tmpDate
	                from [Session] inner join 
		                [SessionToPersons] on [SessionToPersons].[GSessionID] = [Session].GSessionID inner join [Persons] 
	                on [Persons].GPersonID = [SessionToPersons].GPersonID
	                WHERE SessionPDate between @StartWeek and @EndWeek and [Persons].GPersonID = @GPersonID

	                Update #tmp set Saturday = #tmpDate.SessionDescription
	                from #tmpDate
	                where ID+6 between cast(#tmpDate.StartTime as int) and cast(#tmpDate.EndTime as int) - 1
		                and #tmpDate.SessionDayWeek = 7

	                Update #tmp set Sunday = #tmpDate.SessionDescription
	                from #tmpDate
	                where ID+6 between cast(#tmpDate.StartTime as int) and cast(#tmpDate.EndTime as int) - 1
		                and #tmpDate.SessionDayWeek = 1

	                Update #tmp set Monday = #tmpDate.SessionDescription
	                from #tmpDate
	                where ID+6 between cast(#tmpDate.StartTime as int) and cast(#tmpDate.EndTime as int) - 1
		                and #tmpDate.SessionDayWeek = 2

	                Update #tmp set Tuesday = #tmpDate.SessionDescription
	                from #tmpDate
	                where ID+6 between cast(#tmpDate.StartTime as int) and cast(#tmpDate.EndTime as int) - 1
		                and #tmpDate.SessionDayWeek = 3

	                Update #tmp set Wednesday = #tmpDate.SessionDescription
	                from #tmpDate
	                where ID+6 between cast(#tmpDate.StartTime as int) and cast(#tmpDate.EndTime as int) - 1
		                and #tmpDate.SessionDayWeek = 4


	                Update #tmp set Thursday = #tmpDate.SessionDescription
	                from #tmpDate
	                where ID+6 between cast(#tmpDate.StartTime as int) and cast(#tmpDate.EndTime as int) - 1
		                and #tmpDate.SessionDayWeek = 5

	                Update #tmp set Friday = #tmpDate.SessionDescription
	                from #tmpDate
	                where ID+6 between cast(#tmpDate.StartTime as int) and cast(#tmpDate.EndTime as int) - 1
		                and #tmpDate.SessionDayWeek = 6


	                Select * From #tmp
	                Drop Table #tmp
	                Drop Table #tmpDate
                END ";
	                ExecuteCommand(Command);

	                // Returns a 17-row grid for one person. Row ID 0 carries the day headers, and
	                // row i is labelled with hours 6+i to 7+i. @Week shifts the Saturday-to-Friday
	                // span by whole weeks, with 0 meaning the current week. With DATEFIRST 7, the
	                // us_english default, DATEPART(dw) is 1 for Sunday through 7 for Saturday. On
	                // a Wednesday (4), @daytoMin is -4 and @daytoAdd is 2. On a Saturday they are
	                // 0 and 6. A session fills rows where ID+6 runs from StartTime to EndTime-1,
	                // so start 8 and end 10 fill IDs 2 and 3.
	                Command = @"ALTER PROCEDURE [dbo].[usp_Schedule]
                (
	                @GPersonID uniqueidentifier,
	                @Week int
                )
                AS
                BEGIN

	                CREATE TABLE #tmp ( Saturday NVARCHAR(200),
		                Sunday NVARCHAR(200),
		                Monday NVARCHAR(200),
		                Tuesday NVARCHAR(200),
		                Wednesday NVARCHAR(200),
		                Thursday NVARCHAR(200),
		                Friday NVARCHAR(200),
		                ID INT,
		                TimeOfDay NVARCHAR(50)
                  )

	                declare @i int = 0

	                while (@i < 17)
		                Begin
			                insert into #tmp values('','','','','','','',@i, Cast(6 + @i as nvarchar(20)) + N'تا ' + Cast(7 + @i as nvarchar(20)))
		                Set @i = @i + 1
	                End

					Declare @dayOfWeek int = DatePart(dw, GetDate())
					Declare @daytoAdd int = 0
					Declare @daytoMin int = 0

					Set @daytoAdd = 6 - @dayOfWeek
					Set @daytoMin = -1 * @dayOfWeek

					if (@dayOfWeek = 7)
					Begin
						Set @daytoAdd = 6
						Set @daytoMin = 0
					End

					Set @daytoAdd = @daytoAdd + (@week * 7)
					Set @daytoMin = @daytoMin + (@week * 7)

	                declare @Saturday nvarchar(100) = dbo.DateMDToSHD(DateAdd(d, @daytoMin ,GetDate())), 
	                @Sunday nvarchar(100) =  dbo.DateMDToSHD(DateAdd(d, @daytoMin + 1,GetDate())), 
	                @Monday nvarchar(100) = dbo.DateMDToSHD(DateAdd(d, @daytoMin + 2,GetDate())), 
	                @Tuesday nvarchar(100)= dbo.DateMDToSHD(DateAdd(d, @daytoMin + 3,GetDate())), 
	                @Wednesday nvarchar(100)= dbo.DateMDToSHD(DateAdd(d, @daytoMin + 4,GetDate())), 
	                @Thursday nvarchar(100)= dbo.DateMDToSHD(DateAdd(d, @daytoMin + 5,GetDate())), 
	                @Friday nvarchar(100) = dbo.DateMDToSHD(DateAdd(d, @daytoMin + 6,GetDate())) 


	                Update #tmp set 
	                Saturday =N'شنبه - '  + SUBSTRING(@Saturday , 4 ,3 ) + SUBSTRING(@Saturday , 1 ,2 ) , 
	                Sunday = N'یک شنبه - '  + SUBSTRING(@Sunday , 4 ,3 ) + SUBSTRING(@Sunday , 1 ,2 ) , 
	                Monday =N'دو شنبه - '  + SUBSTRING(@Monday , 4 ,3) + SUBSTRING(@Monday , 1 ,2 ) , 
	                Tuesday =N'سه شنبه - ' + SUBSTRING(@Tuesday , 4 ,3 ) + SUBSTRING(@Tuesday , 1 ,2 ) , 
	                Wednesday =N'چهار شنبه - ' + SUBSTRING(@Wednesday , 4 ,3 ) + SUBSTRING(@Wednesday , 1 ,2 ) ,  
	                Thursday =N'پنج شنبه - ' + SUBSTRING(@Thursday , 4 ,3 ) + SUBSTRING(@Thursday , 1 ,2 ) ,  
	                Friday =N'جمعه - ' + SUBSTRING(@Friday , 4 ,3 ) + SUBSTRING(@Friday , 1 ,2 ) , 
	                TimeOfDay = N' ساعت '
	                WHERE ID = 0

	                --declare @StartWeek nchar(10) = dbo.DateMDToSHD(DATEADD(wk, DATEDIFF(wk,0,GETDATE()), -2+ (7*@Week)))
	                --declare @EndWeek nchar(10) =  dbo.DateMDToSHD(DATEADD(wk, DATEDIFF(wk,0,GETDATE()), 4+(7*@Week))) 

					declare @StartWeek nchar(10) = dbo.DateMDToSHD(DateAdd(d, @daytoMin ,GetDate()))

					declare @EndWeek nchar(10) =  dbo.DateMDToSHD(DATEADD(d, @daytoAdd, GetDate()))

	
	                set @StartWeek = SUBSTRING(@StartWeek , 7 ,4 ) + SUBSTRING(@StartWeek , 3 ,4 ) + SUBSTRING(@StartWeek , 1 ,2 ) 
	                set @EndWeek = SUBSTRING(@EndWeek , 7 ,4 ) + SUBSTRING(@EndWeek , 3 ,4 ) + SUBSTRING(@EndWeek , 1 ,2 ) 

	                select  SessionPDate ,DATEPART(dw,dbo.DateSHDTOMD(SessionPDate)) as SessionDayWeek, SessionDescription , StartTime , EndTime 
	                INTO #tmpDate
	                from [Session] inner join 
		                [SessionToPersons] on [SessionToPersons].[GSessionID] = [Session].GSessionID inner join [Persons] 
	                on [Persons].GPersonID = [SessionToPersons].GPersonID
	                WHERE SessionPDate between @StartWeek and @EndWeek and [Persons].GPersonID = @GPersonID

	                Update #tmp set Saturday = #tmpDate.SessionDescription
	                from #tmpDate
	                where ID+6 between cast(#tmpDate.StartTime as int) and cast(#tmpDate.EndTime as int) - 1
		                and #tmpDate.SessionDayWeek = 7

	                Update #tmp set Sunday = #tmpDate.SessionDescription
	                from #tmpDate
	                where ID+6 between cast(#tmpDate.StartTime as int) and cast(#tmpDate.EndTime as int) - 1
		                and #tmpDate.SessionDayWeek = 1

	                Update #tmp set Monday = #tmpDate.SessionDescription
	                from #tmpDate
	                where ID+6 between cast(#tmpDate.StartTime as int) and cast(#tmpDate.EndTime as int) - 1
		                and #tmpDate.SessionDayWeek = 2

	                Update #tmp set Tuesday = #tmpDate.SessionDescription
	                from #tmpDate
	                where ID+6 between cast(#tmpDate.StartTime as int) and cast(#tmpDate.EndTime as int) - 1
		                and #tmpDate.SessionDayWeek = 3

	                Update #tmp set Wednesday = #tmpDate.SessionDescription
	                from #tmpDate
	                where ID+6 between cast(#tmpDate.StartTime as int) and cast(#tmpDate.EndTime as int) - 1
		                and #tmpDate.SessionDayWeek = 4


	                Update #tmp set Thursday = #tmpDate.SessionDescription
	                from #tmpDate
	                where ID+6 between cast(#tmpDate.StartTime as int) and cast(#tmpDate.EndTime as int) - 1
		                and #tmpDate.SessionDayWeek = 5

	                Update #tmp set Friday = #tmpDate.SessionDescription
	                from #tmpDate
	                where ID+6 between cast(#tmpDate.StartTime as int) and cast(#tmpDate.EndTime as int) - 1
		                and #tmpDate.SessionDayWeek = 6


	                Select * From #tmp
	                Drop Table #tmp
	                Drop Table #tmpDate
                END ";
	                ExecuteCommand(Command);

	                // Converts a datetime to a Shamsi date string 'dd/mm/yyyy'. It rebuilds the
	                // Gregorian parts as text, parses them back, and counts days from the start of
	                // the Gregorian calendar into @MiladiDay, then subtracts the 226894 offset.
	                // The remainder is split into 33-year cycles of 8*366 + 25*365 = 12053 days,
	                // then 1461-day four-year groups, then years. Months 1 to 6 have 31 days and
	                // later months 30. For a day index @Mod1 of 200: month (200-186)/30+7 = 7, day
	                // 14 % 30 + 1 = 15.
	                Command = @"Create Function [dbo].[DateMDToSHD](
                        @Date	datetime
                        )
                        Returns nVarChar(20)
                        As Begin 

                        Declare @SHD	nChar(10)

                        Select	@SHD	= (cast(year(@Date) as varchar) + '/' +  cast(month(@Date) as varchar) + '/' +   cast(day(@Date) as varchar))
	
                        Declare	@Year 		int,
	                        @Mon 		int,
	                        @Day 		int,
	                        @MiladiDay 	int,
	                        @M_SH_DayDiff 	int,
	                        @Div400 	int,
	                        @Div100 	int,
	                        @Div4 		int,
	                        @KabCount 	int,
	                        @NormalCount 	int,
	                        @YearDayCount 	int,
	                        @MonDayCount 	int,
	                        @IsLeap 	int,
	                        @Value 		int,
	                        @Div33 		int,
	                        @Mod33 		int,
	                        @Mod4 		int,
	                        @Div1 		int,
	                        @Mod1 		int,
	                        @FinallYear	varchar(4),
	                        @FinallMon	varchar(2),
	                        @FinallDay	varchar(2)


                        Select	@M_SH_DayDiff 	= 226894, -- Days difference between SHamsi and Milladi Calender 
	                        @SHD		= Replace(@SHD , '-' , '/'),
	                        @Year		= Cast( SubString(@SHD , 1 , CharIndex ('/' ,@SHD)-1) As Int),
	                        @SHD		= SubString(@SHD , CharIndex ('/' , @SHD) + 1, Len(@SHD) ),
	                        @Mon		= Cast(SubString(@SHD , 1 , CharIndex ('/' , @SHD) - 1) As Int),
	                        @SHD		= SubString(@SHD, CharIndex ( '/' , @SHD) + 1, Len(@SHD)),
	                        @Day 		= Cast(@SHD As Int),
	                        @Div400		= (@Year - 1) /400,
	                        @Div100		= (@Year - 1) /100,
	                        @Div4		= (@Year - 1) / 4,
	                        @KabCount	= @Div4 - @Div100 + @Div400,
	                        @NormalCount	= @Year - @KabCount - 1,
	                        @YearDayCount	= @KabCount * 366 + @NormalCount * 365,
	                        @IsLeap		= Case
		                        When (@Year % 4 = 0) And ((@Year % 100 <> 0) Or (@Year % 400 = 0))	Then	1
		                        Else																0
			                          End,
	                        @MonDayCount 	= Case 
		                        When @Mon = 1 	Then 0
		                        When @Mon = 2 	Then 31
		                        When @Mon = 3 	Then 28 + 31
		                        When @Mon = 4 	Then 28 + 2 * 31
		                        When @Mon = 5 	Then 28 + 2 * 31 + 30
		                        When @Mon = 6 	Then 28 + 3 * 31 + 30
		                        When @Mon = 7 	Then 28 + 3 * 31 + 2 * 30
		                        When @Mon = 8 	Then 28 + 4 * 31 + 2 * 30
		                        When @Mon = 9 	Then 28 + 5 * 31 + 2 * 30
		                        When @Mon = 10 	Then 28 + 5 * 31 + 3 * 30
		                        When @Mon = 11 	Then 28 + 6 * 31 + 3 * 30
		                        When @Mon = 12 	Then 28 + 6 * 31 + 4 * 30
			                          End,
	                        @MonDayCount	= Case
		                        When @IsLeap = 1 And @Mon > 2	Then 	@MonDayCount + 1
		                        Else							@MonDayCount
			                          End,
	                        @MiladiDay	= @YearDayCount + @MonDayCount + @Day,
	                        @Value 		= @MiladiDay - @M_SH_DayDiff,
	                        @Div33		= (@Value - 1) / (8 * 366 + 25 * 365),
	                        @Mod33		= (@Value - 1) % (8 * 366 + 25 * 365)

                        If @Mod33 < 5 * 1461 + 365

	                        Select	@Div4	= @Mod33 / 1461,
		                        @Mod4	= @Mod33 % 1461,
		                        @Div1	= 0
                        Else
	                        Select 	@Div4	= (@Mod33 - 5 * 1461 - 365) / 1461  + 5,
		                        @Mod4	= (@Mod33 - 5 * 1461 - 365) % 1461,
		                        @Div1	= 1

                        If @Mod4 >= 366
	                        Select 	@Div1	= @Div1 +(@Mod4 - 366)/365 + 1,
		                        @Mod1	= (@Mod4 - 366) % 365 
                        Else
	                        Select 	@Mod1	= @Mod4
	
                        If @Mod1<(6*31) 
	                        Select	@Mon	= @Mod1 / 31 + 1,
		                        @Day	= (@Mod1 % 31) + 1
                        Else
	                        Select 	@Mon	= (@Mod1 -6 * 31) / 30 + 6 + 1,
		                        @Day	= (@Mod1 -6 * 31) % 30 + 1

                        Select	@Year		= @Div33 * 33 + @Div4 * 4 + @Div1 + 1,
	                        @FinallYear	= Cast(@Year as varchar(4)),
	                        @FinallMon 	= Replicate('0' , 2 - Len(@Mon)) + Cast(@Mon As varchar),
	                        @FinallDay 	= Replicate('0' , 2 - Len(@Day)) + Cast(@Day As varchar)

                        Declare @WordMon	  nVarChar(50)

                        Select @WordMon = Case 
	                              When    @FinallMon = '01'	    then    N'01'
	                              When    @FinallMon = '02'	    then    N'02'
	                              When    @FinallMon = '03'	    then    N'03'
	                              When    @FinallMon = '04'	    then    N'04'
	                              When    @FinallMon = '05'	    then    N'05'
	                              When    @FinallMon = '06'	    then    N'06'
	                              When    @FinallMon = '07'	    then    N'07'
	                              When    @FinallMon = '08'	    then    N'08'
	                              When    @FinallMon = '09'	    then    N'09'
	                              When    @FinallMon = '10'	    then    N'10'
	                              When    @FinallMon = '11'	    then    N'11'
	                              When    @FinallMon = '12'	    then    N'12'
	                          End
    

                        --Return  (@FinallYear +'/'+ @FinallMon +'/'+ @FinallDay)

                        Return  (@FinallDay +'/'+ @WordMon +'/'+ @FinallYear)

                        End";
	                ExecuteCommand(Command);
           
             // Reapplies the same body with ALTER, so the definition is current even when the
             // CREATE above failed because the function existed. In the Gregorian month table,
             // March (@Mon = 3) has 28 + 31 = 59 days before it, plus one in a leap year. A year
             // is leap when it is divisible by 4 and not by 100, unless it is divisible by 400.
             Command = @"Alter Function [dbo].[DateMDToSHD](
                        @Date	datetime
                        )
                        Returns nVarChar(20)
                        As Begin 

                        Declare @SHD	nChar(10)

                        Select	@SHD	= (cast(year(@Date) as varchar) + '/' +  cast(month(@Date) as varchar) + '/' +   cast(day(@Date) as varchar))
	
                        Declare	@Year 		int,
	                        @Mon 		int,
	                        @Day 		int,
	                        @MiladiDay 	int,
	                        @M_SH_DayDiff 	int,
	                        @Div400 	int,
	                        @Div100 	int,
	                        @Div4 		int,
	                        @KabCount 	int,
	                        @NormalCount 	int,
	                        @YearDayCount 	int,
	                        @MonDayCount 	int,
	                        @IsLeap 	int,
	                        @Value 		int,
	                        @Div33 		int,
	                        @Mod33 		int,
	                        @Mod4 		int,
	                        @Div1 		int,
	                        @Mod1 		int,
	                        @FinallYear	varchar(4),
	                        @FinallMon	varchar(2),
	                        @FinallDay	varchar(2)


                        Select	@M_SH_DayDiff 	= 226894, -- Days difference between SHamsi and Milladi Calender 
	                        @SHD		= Replace(@SHD , '-' , '/'),
	                        @Year		= Cast( SubString(@SHD , 1 , CharIndex ('/' ,@SHD)-1) As Int),
	                        @SHD		= SubString(@SHD , CharIndex ('/' , @SHD) + 1, Len(@SHD) ),
	                        @Mon		= Cast(SubString(@SHD , 1 , CharIndex ('/' , @SHD) - 1) As Int),
	                        @SHD		= SubString(@SHD, CharIndex ( '/' , @SHD) + 1, Len(@SHD)),
	                        @Day 		= Cast(@SHD As Int),
	                        @Div400		= (@Year - 1) /400,
	                        @Div100		= (@Year - 1) /100,
	                        @Div4		= (@Year - 1) / 4,
	                        @KabCount	= @Div4 - @Div100 + @Div400,
	                        @NormalCount	= @Year - @KabCount - 1,
	                        @YearDayCount	= @KabCount * 366 + @NormalCount * 365,
	                        @IsLeap		= Case
		                        When (@Year % 4 = 0) And ((@Year % 100 <> 0) Or (@Year % 400 = 0))	Then	1
		                        Else																0
			                          End,
	                        @MonDayCount 	= Case 
		                        When @Mon = 1 	Then 0
		                        When @Mon = 2 	Then 31
		                        When @Mon = 3 	Then 28 + 31
		                        When @Mon = 4 	Then 28 + 2 * 31
		                        When @Mon = 5 	Then 28 + 2 * 31 + 30
		                        When @Mon = 6 	Then 28 + 3 * 31 + 30
		                        When @Mon = 7 	Then 28 + 3 * 31 + 2 * 30
		                        When @Mon = 8 	Then 28 + 4 * 31 + 2 * 30
		                        When @Mon = 9 	Then 28 + 5 * 31 + 2 * 30
		                        When @Mon = 10 	Then 28 + 5 * 31 + 3 * 30
		                        When @Mon = 11 	Then 28 + 6 * 31 + 3 * 30
		                        When @Mon = 12 	Then 28 + 6 * 31 + 4 * 30
			                          End,
	                        @MonDayCount	= Case
		                        When @IsLeap = 1 And @Mon > 2	Then 	@MonDayCount + 1
		                        Else							@MonDayCount
			                          End,
	                        @MiladiDay	= @YearDayCount + @MonDayCount + @Day,
	                        @Value 		= @MiladiDay - @M_SH_DayDiff,
	                        @Div33		= (@Value - 1) / (8 * 366 + 25 * 365),
	                        @Mod33		= (@Value - 1) % (8 * 366 + 25 * 365)

                        If @Mod33 < 5 * 1461 + 365

	                        Select	@Div4	= @Mod33 / 1461,
		                        @Mod4	= @Mod33 % 1461,
		                        @Div1	= 0
                        Else
	                        Select 	@Div4	= (@Mod33 - 5 * 1461 - 365) / 1461  + 5,
		                        @Mod4	= (@Mod33 - 5 * 1461 - 365) % 1461,
		                        @Div1	= 1

                        If @Mod4 >= 366
	                        Select 	@Div1	= @Div1 +(@Mod4 - 366)/365 + 1,
		                        @Mod1	= (@Mod4 - 366) % 365 
                        Else
	                        Select 	@Mod1	= @Mod4
	
                        If @Mod1<(6*31) 
	                        Select	@Mon	= @Mod1 / 31 + 1,
		                        @Day	= (@Mod1 % 31) + 1
                        Else
	                        Select 	@Mon	= (@Mod1 -6 * 31) / 30 + 6 + 1,
		                        @Day	= (@Mod1 -6 * 31) % 30 + 1

                        Select	@Year		= @Div33 * 33 + @Div4 * 4 + @Div1 + 1,
	                        @FinallYear	= Cast(@Year as varchar(4)),
	                        @FinallMon 	= Replicate('0' , 2 - Len(@Mon)) + Cast(@Mon As varchar),
	                        @FinallDay 	= Replicate('0' , 2 - Len(@Day)) + Cast(@Day As varchar)

                        Declare @WordMon	  nVarChar(50)

                        Select @WordMon = Case 
	                              When    @FinallMon = '01'	    then    N'01'
	                              When    @FinallMon = '02'	    then    N'02'
	                              When    @FinallMon = '03'	    then    N'03'
	                              When    @FinallMon = '04'	    then    N'04'
	                              When    @FinallMon = '05'	    then    N'05'
	                              When    @FinallMon = '06'	    then    N'06'
	                              When    @FinallMon = '07'	    then    N'07'
	                              When    @FinallMon = '08'	    then    N'08'
	                              When    @FinallMon = '09'	    then    N'09'
	                              When    @FinallMon = '10'	    then    N'10'
	                              When    @FinallMon = '11'	    then    N'11'
	                              When    @FinallMon = '12'	    then    N'12'
	                          End
    

                        --Return  (@FinallYear +'/'+ @FinallMon +'/'+ @FinallDay)

                        Return  (@FinallDay +'/'+ @WordMon +'/'+ @FinallYear)

                        End";
             ExecuteCommand(Command);

	                // Converts a Shamsi 'yyyy/mm/dd' string to a Gregorian 'yyyy/mm/dd' string; a
	                // '-' separator is also accepted. Shamsi years before the given one are
	                // counted in 33-year cycles of 33*365+8 days. The CASE gives the leap years
	                // before position @Mod33: 10 gives (10+3)/4 = 3, and 25 gives (25+3-21)/4 + 5
	                // = 6. Months 1 to 6 count 31 days and months 7 to 12 count 30. Adding 226894
	                // then gives the Gregorian day number.
	                Command = @"CREATE   Function [dbo].[DateSHDTOMD](@SHD varchar(10))
                        Returns varchar(10)
                        As Begin

                        Declare	@Year 		Int,
	                        @Mon 		Int,
	                        @Day 		Int,
	                        @ShamsiDay 	Int,
	                        @M_SH_DayDiff	Int,
	                        @Div33 		Int,
	                        @Mod33 		Int,
	                        @KabCount 	Int,
	                        @NormalCount 	Int,
	                        @YearDayCount 	Int,
	                        @MonDayCount 	Int,
	                        @Div400 	Int,
	                        @Mod400 	Int,
	                        @Div100 	Int,
	                        @Mod100 	Int,
	                        @Div4 		Int,
	                        @Mod4 		Int,
	                        @Div1 		Int,
	                        @Mod1 		Int,
	                        @Value		Int,
	                        @Mon_Day 	Int,
	                        @FebDayCount 	Int

                        Select	@M_SH_DayDiff	= 226894, -- Days difference between SHamsi and Milladi Calender 
	                        @SHD		= Replace(@SHD , '-' , '/'),
	                        @Year		= Cast( SubString( @SHD,1,CharIndex ('/' , @SHD) - 1) As Int),
	                        @SHD		= SubString( @SHD , CharIndex ('/' , @SHD) + 1 , Len(@SHD)),
	                        @Mon		= Cast( SubString( @SHD,1,CharIndex ('/' ,@SHD) - 1) As Int),
	                        @SHD		= SubString( @SHD , CharIndex ('/' ,@SHD) + 1,Len(@SHD)),
	                        @Day		= Cast(@SHD As Int),
	                        @Div33		= (@Year - 1) / 33,
	                        @Mod33		= (@Year - 1) % 33,
	                        @KabCount	= Case
		                        When @Mod33<21	Then	(@Mod33 + 3) / 4
		                        Else			((@Mod33 + 3 - 21) / 4) + 5
			                          End,
	                        @NormalCount	= @Mod33 - @KabCount,
	                        @YearDayCount	= @Div33 * (33 * 365 + 8) + @KabCount * 366 + @NormalCount * 365,
	                        @MonDayCount	= Case
		                        When @Mon<7 Then	(@Mon-1)*31
		                        Else 			6 * 31 + (@Mon - 7) * 30
			                          End,
	                        @ShamsiDay	= @YearDayCount + @MonDayCount + @Day,
	                        @Value 		= @ShamsiDay + @M_SH_DayDiff,
	                        @Div400		= (@Value - 1) / (4 * (25 * 1461 - 1) + 1),
	                        @Mod400		= (@Value - 1) % (4 * (25 * 1461 - 1) + 1),
	                        @Div100		= @Mod400 / (25 * 1461 - 1),
	                        @Mod100		= @Mod400 % (25 * 1461 - 1),
	                        @Div4		= @Mod100 / 1461,
	                        @Mod4		= @Mod100 % 1461,
	                        @Div1		= Case
		                        When @Mod4 < 1095 Then	@Mod4/365
		                        Else 			3
			                          End,
	                        @Mod1		= Case
		                        When @Mod4 < 1095 Then 	@Mod4 % 365 + 1
		                        Else 			@Mod4-1095+1
			                          End,
	                        @Year		= @Div400 * 400 + @Div100 * 100 + @Div4 * 4 + @Div1 + 1,
	                        @FebDayCount	= Case
		                        When (@Year%4=0)and((@Year%100<>0)or(@Year%400=0))	Then	29
		                        Else								28
			                          End,
	                        @Mon_Day	= Case 
		                                          When @Mod1 <= 31 				Then 1 * 100 + @Mod1
		                                          When @Mod1 <= 31 + @FebDayCount 		Then 2 * 100 + @Mod1 - 31
		                                          When @Mod1 <= 2 * 31 + @FebDayCount 		Then 3 * 100 + @Mod1 - 31 - @FebDayCount
		                                          When @Mod1 <= 2 * 31 + @FebDayCount + 30 	Then 4 * 100 + @Mod1 - 2 * 31 - @FebDayCount
		                                          When @Mod1 <= 3 * 31 + @FebDayCount + 30 	Then 5 * 100 + @Mod1 - 2 * 31 - @FebDayCount - 30
		                                          When @Mod1 <= 3 * 31 + @FebDayCount + 2 * 30 	Then 6 * 100 + @Mod1 - 3 * 31 - @FebDayCount - 30
		                                          When @Mod1 <= 4 * 31 + @FebDayCount + 2 * 30 	Then 7 * 100 + @Mod1 - 3 * 31 - @FebDayCount - 2 * 30
		                                          When @Mod1 <= 5 * 31 + @FebDayCount + 2 * 30 	Then 8 * 100 + @Mod1 - 4 * 31 - @FebDayCount - 2 * 30
		                                          When @Mod1 <= 5 * 31 + @FebDayCount + 3 * 30 	Then 9 * 100 + @Mod1 - 5 * 31 - @FebDayCount - 2 * 30
		                                          When @Mod1 <= 6 * 31 + @FebDayCount + 3 * 30 	Then 10 * 100 + @Mod1 - 5 * 31 - @FebDayCount - 3 * 30
		                                          When @Mod1 <= 6 * 31 + @FebDayCount + 4 * 30 	Then 11 * 100 + @Mod1 - 6 * 31 - @FebDayCount - 3 * 30
		                                          When @Mod1 <= 7 * 31 + @FebDayCount + 4 * 30 	Then 12 * 100 + @Mod1 - 6 * 31 - @FebDayCount - 4 * 30
	                                            End,
	                        @Mon		= @Mon_Day / 100,
	                        @Day		= @Mon_Day % 100

                        Return 	(
	                        Cast(@Year As Varchar(4)) + '/' +
	                        Replicate('0' , 2 - Len(@Mon)) + Cast(@Mon As  Varchar(2)) + '/' +
	                        Replicate('0' , 2 - Len(@Day)) + Cast(@Day As  Varchar(2))
	                        ) 



                        End ";
	                ExecuteCommand(Command);

	                // The Gregorian day number is split into 146097-day 400-year blocks, 36524-day
	                // centuries, 1461-day four-year groups and years, which leaves @Mod1 as the
	                // day of the year counting from 1. The month CASE walks cumulative month
	                // lengths, with February at 28 or 29 days. In a common year, @Mod1 = 60 is
	                // past 31 + 28 = 59 and within 90, giving month 3, day 1. Month and day are
	                // padded to two digits. The ALTER gives an existing function this body.
	                Command = @"ALTER   Function [dbo].[DateSHDTOMD](@SHD varchar(10))
                        Returns varchar(10)
                        As Begin

                        Declare	@Year 		Int,
	                        @Mon 		Int,
	                        @Day 		Int,
	                        @ShamsiDay 	Int,
	                        @M_SH_DayDiff	Int,
	                        @Div33 		Int,
	                        @Mod33 		Int,
	                        @KabCount 	Int,
	                        @NormalCount 	Int,
	                        @YearDayCount 	Int,
	                        @MonDayCount 	Int,
	                        @Div400 	Int,
	                        @Mod400 	Int,
	                        @Div100 	Int,
	                        @Mod100 	Int,
	                        @Div4 		Int,
	                        @Mod4 		Int,
	                        @Div1 		Int,
	                        @Mod1 		Int,
	                        @Value		Int,
	                        @Mon_Day 	Int,
	                        @FebDayCount 	Int

                        Select	@M_SH_DayDiff	= 226894, -- Days difference between SHamsi and Milladi Calender 
	                        @SHD		= Replace(@SHD , '-' , '/'),
	                        @Year		= Cast( SubString( @SHD,1,CharIndex ('/' , @SHD) - 1) As Int),
	                        @SHD		= SubString( @SHD , CharIndex ('/' , @SHD) + 1 , Len(@SHD)),
	                        @Mon		= Cast( SubString( @SHD,1,CharIndex ('/' ,@SHD) - 1) As Int),
	                        @SHD		= SubString( @SHD , CharIndex ('/' ,@SHD) + 1,Len(@SHD)),
	                        @Day		= Cast(@SHD As Int),
	                        @Div33		= (@Year - 1) / 33,
	                        @Mod33		= (@Year - 1) % 33,
	                        @KabCount	= Case
		                        When @Mod33<21	Then	(@Mod33 + 3) / 4
		                        Else			((@Mod33 + 3 - 21) / 4) + 5
			                          End,
	                        @NormalCount	= @Mod33 - @KabCount,
	                        @YearDayCount	= @Div33 * (33 * 365 + 8) + @KabCount * 366 + @NormalCount * 365,
	                        @MonDayCount	= Case
		                        When @Mon<7 Then	(@Mon-1)*31
		                        Else 			6 * 31 + (@Mon - 7) * 30
			                          End,
	                        @ShamsiDay	= @YearDayCount + @MonDayCount + @Day,
	                        @Value 		= @ShamsiDay + @M_SH_DayDiff,
	                        @Div400		= (@Value - 1) / (4 * (25 * 1461 - 1) + 1),
	                        @Mod400		= (@Value - 1) % (4 * (25 * 1461 - 1) + 1),
	                        @Div100		= @Mod400 / (25 * 1461 - 1),
	                        @Mod100		= @Mod400 % (25 * 1461 - 1),
	                        @Div4		= @Mod100 / 1461,
	                        @Mod4		= @Mod100 % 1461,
	                        @Div1		= Case
		                        When @Mod4 < 1095 Then	@Mod4/365
		                        Else 			3
			                          End,
	                        @Mod1		= Case
		                        When @Mod4 < 1095 Then 	@Mod4 % 365 + 1
		                        Else 			@Mod4-1095+1
			                          End,
	                        @Year		= @Div400 * 400 + @Div100 * 100 + @Div4 * 4 + @Div1 + 1,
	                        @FebDayCount	= Case
		                        When (@Year%4=0)and((@Year%100<>0)or(@Year%400=0))	Then	29
		                        Else								28
			                          End,
	                        @Mon_Day	= Case 
		                                          When @Mod1 <= 31 				Then 1 * 100 + @Mod1
		                                          When @Mod1 <= 31 + @FebDayCount 		Then 2 * 100 + @Mod1 - 31
		                                          When @Mod1 <= 2 * 31 + @FebDayCount 		Then 3 * 100 + @Mod1 - 31 - @FebDayCount
		                                          When @Mod1 <= 2 * 31 + @FebDayCount + 30 	Then 4 * 100 + @Mod1 - 2 * 31 - @FebDayCount
		                                          When @Mod1 <= 3 * 31 + @FebDayCount + 30 	Then 5 * 100 + @Mod1 - 2 * 31 - @FebDayCount - 30
		                                          When @Mod1 <= 3 * 31 + @FebDayCount + 2 * 30 	Then 6 * 100 + @Mod1 - 3 * 31 - @FebDayCount - 30
		                                          When @Mod1 <= 4 * 31 + @FebDayCount + 2 * 30 	Then 7 * 100 + @Mod1 - 3 * 31 - @FebDayCount - 2 * 30
		                                          When @Mod1 <= 5 * 31 + @FebDayCount + 2 * 30 	Then 8 * 100 + @Mod1 - 4 * 31 - @FebDayCount - 2 * 30
		                                          When @Mod1 <= 5 * 31 + @FebDayCount + 3 * 30 	Then 9 * 100 + @Mod1 - 5 * 31 - @FebDayCount - 2 * 30
		                                          When @Mod1 <= 6 * 31 + @FebDayCount + 3 * 30 	Then 10 * 100 + @Mod1 - 5 * 31 - @FebDayCount - 3 * 30
		                                          When @Mod1 <= 6 * 31 + @FebDayCount + 4 * 30 	Then 11 * 100 + @Mod1 - 6 * 31 - @FebDayCount - 3 * 30
		                                          When @Mod1 <= 7 * 31 + @FebDayCount + 4 * 30 	Then 12 * 100 + @Mod1 - 6 * 31 - @FebDayCount - 4 * 30
	                                            End,
	                        @Mon		= @Mon_Day / 100,
	                        @Day		= @Mon_Day % 100

                        Return 	(
	                        Cast(@Year As Varchar(4)) + '/' +
	                        Replicate('0' , 2 - Len(@Mon)) + Cast(@Mon As  Varchar(2)) + '/' +
	                        Replicate('0' , 2 - Len(@Day)) + Cast(@Day As  Varchar(2))
	                        ) 



                        End ";
	                ExecuteCommand(Command);
        }

        /// <summary>
        /// Runs one statement or batch on SqlCon. Returns true when it completes and false when
        /// anything throws, whether from opening the connection or from SQL Server. Each call is
        /// its own autocommit unit, so a later failure rolls back nothing that ran earlier. CREATE
        /// VIEW, PROCEDURE, FUNCTION and TRIGGER must each begin their batch, which is why each is
        /// sent as a separate call. SqlCommand's default 30-second timeout applies, and an UPDATE
        /// that runs longer fails in the same way.
        /// </summary>
        bool ExecuteCommand(string Command)
        {
            bool All_OK = true;
            try
            {
                // A new command for every statement, on the shared connection. It has no
                // parameters; the text is sent as it is.
                SqlCommand cmd = new SqlCommand(Command, SqlCon);
                if (SqlCon.State != ConnectionState.Open)
                    SqlCon.Open();

                // ExecuteNonQuery runs the whole text. Any rows returned by a SELECT in it are not
                // read.
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {

                // Any failure, such as an object that already exists, a missing column or a
                // timeout, ends up here. The exception is discarded and the failure is reported
                // only as false.
                All_OK = false;
            }
            finally
            {
                // Closes the connection after success and failure alike, which returns it to the
                // pool. The next statement opens it again.
                if (SqlCon.State != ConnectionState.Closed)
                    SqlCon.Close();
            }
            return All_OK;
        }
    }
}
