-- Letters and referrals (FormInnerLetterMain, frmIncomeLetter, FormErjah): the letter fields the editor saves, a letter's
-- other receivers (OtherKind 1) and copies (OtherKind 2), its attached files, and the referral groups of positions.
ALTER TABLE Letters ADD Atf nvarchar(50) NULL;
GO
ALTER TABLE Letters ADD Peyro nvarchar(50) NULL;
GO
CREATE TABLE OtherSendRecLetter (GOtherSendRecID uniqueidentifier NOT NULL PRIMARY KEY, GLetterID uniqueidentifier NOT NULL, GPersonID uniqueidentifier NULL,
    GStructureID uniqueidentifier NULL, OtherKind tinyint NOT NULL, GCompanyID uniqueidentifier NULL);
GO
CREATE TABLE AttachedFiles (GAttachedFilesID uniqueidentifier NOT NULL PRIMARY KEY, GOperID uniqueidentifier NOT NULL, AttachedFilePath nvarchar(500) NULL, FileData varbinary(max) NULL);
GO
CREATE TABLE ErjahGroupMaster (GErjahGroupID uniqueidentifier NOT NULL PRIMARY KEY, ErjahGroupTitle nvarchar(100) NOT NULL);
GO
CREATE TABLE ErjahGroupDetail (GErjahGroupDetailID uniqueidentifier NOT NULL PRIMARY KEY, GErjahGroupID uniqueidentifier NOT NULL, GStructureID uniqueidentifier NOT NULL, GPersonID uniqueidentifier NULL);
GO
-- A secretariat clerk, so a letter can be referred to more than one person.
INSERT INTO tblEmploy (GempID, empCode, empName, empFamily, empFather) VALUES ('7A5E0000-0000-4000-8000-000000000003', '3', N'کارشناس', N'دبیرخانه', N'-');
INSERT INTO Structures (GstID, stCode, stName, GstParentID) VALUES ('7A5E0000-0000-4000-8000-000000000013', '10101', N'کارشناس دبیرخانه', '7A5E0000-0000-4000-8000-000000000012');
INSERT INTO StructureToPerson (StructureToPersonID, GStructureID, GPersonID, IsActive) VALUES ('7A5E0000-0000-4000-8000-000000000023', '7A5E0000-0000-4000-8000-000000000013', '7A5E0000-0000-4000-8000-000000000003', 1);
GO
