-- Basic information lists (frmBasicInfoMenu): archive classes, follow-up results, actions, document kinds, send/receive kinds,
-- with the fixed rows FixTables seeds (Insert_SendReceive_Subject_Kelase).
CREATE TABLE Kelase (GkID uniqueidentifier NOT NULL PRIMARY KEY, kCode nvarchar(50) NULL, kName nvarchar(50) NOT NULL, GkParentID uniqueidentifier NULL);
GO
CREATE TABLE ResultPurSuit (GrpID uniqueidentifier NOT NULL PRIMARY KEY, rpName nvarchar(50) NOT NULL);
GO
CREATE TABLE Eghdam (GEghdamID uniqueidentifier NOT NULL PRIMARY KEY, EghdamName nvarchar(50) NOT NULL);
GO
CREATE TABLE [Document] (GDocumentID uniqueidentifier NOT NULL PRIMARY KEY, DocumentName nvarchar(50) NOT NULL);
GO
CREATE TABLE SendReceive (GsrID uniqueidentifier NOT NULL PRIMARY KEY, srName nvarchar(50) NOT NULL);
GO
INSERT INTO SendReceive (srName, GsrID) VALUES (N'ارجاع داخلی', '11111111-1111-1111-1111-111111111111');
INSERT INTO Kelase (kCode, kName, GkID, GkParentID) VALUES ('002', N'بایگانی شخصی', '11111111-1111-1111-1111-111111111111', '00000000-0000-0000-0000-000000000000');
INSERT INTO Subject (sName, sCode, GsID, GsParentID) VALUES (N'فیش حقوقی', '002', '11111111-1111-1111-1111-111111111111', '00000000-0000-0000-0000-000000000000');
INSERT INTO Subject (sName, sCode, GsID, GsParentID) VALUES (N'احکام', '003', '22222222-2222-2222-2222-222222222222', '00000000-0000-0000-0000-000000000000');
INSERT INTO Subject (sName, sCode, GsID, GsParentID) VALUES (N'درخواست مرخصی', '004', '33333333-3333-3333-3333-333333333333', '00000000-0000-0000-0000-000000000000');
INSERT INTO Subject (sName, sCode, GsID, GsParentID) VALUES (N'درخواست ماموریت', '005', '44444444-4444-4444-4444-444444444444', '00000000-0000-0000-0000-000000000000');
INSERT INTO Subject (sName, sCode, GsID, GsParentID) VALUES (N'درخواست مساعده', '006', '55555555-5555-5555-5555-555555555555', '00000000-0000-0000-0000-000000000000');
INSERT INTO Subject (sName, sCode, GsID, GsParentID) VALUES (N'ساعات کارکرد', '007', '66666666-6666-6666-6666-666666666666', '00000000-0000-0000-0000-000000000000');
GO
