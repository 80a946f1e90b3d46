-- The main window's first view: a letter referred to the admin's person (kartabl) and a custom form the admin may fill.
INSERT INTO Letters (GLetterID, LetterYear, LetterNo, LetterKind, GSenderID, GReceiverID, Emergence, DabirDate, LetterDate, ResponseExpire, DocumentDesc, LetterStatus)
VALUES ('7A5E0000-0000-4000-8000-000000000111', 1405, 1, 2, '7A5E0000-0000-4000-8000-000000000002', '7A5E0000-0000-4000-8000-000000000001', '1', GETDATE(), GETDATE(), GETDATE(), N'نامه نمونه', '2');
INSERT INTO Erjah (GErjahID, ErjahNo, OperKind, GLetterID, IndicatorNo, ErjahDesc, ErjahStatus, ErjahKind, Emergence, ExpireDate, GReceiverID, GSenderID)
VALUES ('7A5E0000-0000-4000-8000-000000000112', 1, 182, '7A5E0000-0000-4000-8000-000000000111', '1', N'نامه نمونه', 0, 1, 1, GETDATE(), '7A5E0000-0000-4000-8000-000000000001', '7A5E0000-0000-4000-8000-000000000002');
GO
CREATE TABLE SecSampleForm (GTableID uniqueidentifier NOT NULL PRIMARY KEY);
GO
INSERT INTO SecCustomForms (FormName, FormCode, FormDescription, TableName, CreatedBy, CreatedDate, LastUpdatedBy, LastUpdatedDate, GFormID, FormType, ProcessName)
VALUES (N'درخواست نمونه', '901', N'فرم نمونه', 'SecSampleForm', 'admin', '1405/01/01', 'admin', '1405/01/01', '7A5E0000-0000-4000-8000-000000000121', 1, '');
INSERT INTO SecCustomFormToUser (GFormToUserID, GFormID, GUserID, CreatedBy, CreatedDate, LastUpdatedBy, LastUpdatedDate)
VALUES ('7A5E0000-0000-4000-8000-000000000122', '7A5E0000-0000-4000-8000-000000000121', '6F1C2A3E-8B0D-4C57-9E21-3A5B7C9D1E00', 'admin', '1405/01/01', 'admin', '1405/01/01');
GO
