-- Custom forms: a searchable list over the organisation chart, for structure fields (the personnel list is in 06_Reports.sql).
INSERT INTO SecCustomFormsListMaster (GSecCustomFormsListMasterID, ListName, ListKind, LovTableName, LovFieldValue, LovFieldDisplay)
VALUES ('7A5E0000-0000-4000-8000-000000000081', N'چارت سازمانی', 2, 'Structures', 'GstID', 'stName');
GO
