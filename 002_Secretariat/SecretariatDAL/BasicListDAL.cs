using System;
using System.Collections.Generic;
using SecretariatModel;
using EmployModel = JalnovoPayrollModel.EmployModel;

namespace SecretariatDAL
{
    /// <summary>A basic-information table kept as rows of an id, an optional code and a name, and the column of another table that uses its ids.</summary>
    public class BasicInfoTable
    {
        public static readonly BasicInfoTable Kelase = new BasicInfoTable("Kelase", "GkID", "kCode", "kName", "Letters", "GKelaseID");
        public static readonly BasicInfoTable ResultPurSuit = new BasicInfoTable("ResultPurSuit", "GrpID", null, "rpName", null, null);
        public static readonly BasicInfoTable Eghdam = new BasicInfoTable("Eghdam", "GEghdamID", null, "EghdamName", null, null);
        public static readonly BasicInfoTable Document = new BasicInfoTable("Document", "GDocumentID", null, "DocumentName", "Letters", "GDocumentID");
        public static readonly BasicInfoTable SendReceive = new BasicInfoTable("SendReceive", "GsrID", null, "srName", "Letters", "GSendRecID");

        BasicInfoTable(string table, string id, string code, string name, string usedByTable, string usedByColumn)
        {
            Table = table; Id = id; Code = code; Name = name; UsedByTable = usedByTable; UsedByColumn = usedByColumn;
        }

        public string Table { get; private set; }
        public string Id { get; private set; }
        /// <summary>The code column, or null when the list has no codes.</summary>
        public string Code { get; private set; }
        public string Name { get; private set; }
        public string UsedByTable { get; private set; }
        public string UsedByColumn { get; private set; }
    }

    public static class BasicListDAL
    {
        public static List<BasicInfoModel> SelectAll(BasicInfoTable t)
        {
            return Comon.Query<BasicInfoModel>("SELECT " + t.Id + " AS ID, " + (t.Code ?? "''") + " AS Code, " + t.Name + " AS Name FROM " + Comon.Name(t.Table)
                + " ORDER BY " + (t.Code ?? t.Name), null);
        }

        public static Guid Insert(BasicInfoTable t, BasicInfoModel item)
        {
            item.ID = Guid.NewGuid();
            Comon.Execute("INSERT INTO " + Comon.Name(t.Table) + " (" + t.Id + (t.Code == null ? "" : ", " + t.Code) + ", " + t.Name + ") VALUES (@ID"
                + (t.Code == null ? "" : ", @Code") + ", @Name)", new { item.ID, item.Code, item.Name });
            return item.ID;
        }

        public static void Update(BasicInfoTable t, BasicInfoModel item)
        {
            Comon.Execute("UPDATE " + Comon.Name(t.Table) + " SET " + (t.Code == null ? "" : t.Code + " = @Code, ") + t.Name + " = @Name WHERE " + t.Id + " = @ID",
                new { item.ID, item.Code, item.Name });
        }

        public static void Delete(BasicInfoTable t, Guid ID)
        {
            Comon.Execute("DELETE FROM " + Comon.Name(t.Table) + " WHERE " + t.Id + " = @ID", new { ID });
        }

        /// <summary>Another code or name the same as the item's (the item itself left out).</summary>
        public static bool IsDuplicate(BasicInfoTable t, BasicInfoModel item)
        {
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM " + Comon.Name(t.Table) + " WHERE " + t.Id + " <> @ID AND (" + t.Name + " = @Name"
                + (t.Code == null ? "" : " OR " + t.Code + " = @Code") + ")", new { item.ID, item.Code, item.Name })) > 0;
        }

        public static bool InUse(BasicInfoTable t, Guid ID)
        {
            return t.UsedByTable != null && Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM " + t.UsedByTable + " WHERE " + t.UsedByColumn + " = @ID", new { ID })) > 0;
        }
    }

    /// <summary>The organisation's positions; a position's holder is its active StructureToPerson row.</summary>
    public static class StructuresDAL
    {
        /// <summary>Every position with its parent's and holder's names; heldOnly keeps those an employee holds (the ones letters go out from).</summary>
        public static List<StructuresModel> SelectAll(bool heldOnly)
        {
            return Comon.Query<StructuresModel>(@"SELECT s.GstID, s.stCode, s.stName, s.GstParentID, p.stName AS ParentName, sp.GPersonID, e.empName + ' ' + e.empFamily AS PersonName
FROM Structures s LEFT JOIN Structures p ON s.GstParentID = p.GstID
LEFT JOIN StructureToPerson sp ON sp.GStructureID = s.GstID AND sp.IsActive = 1 LEFT JOIN tblEmploy e ON sp.GPersonID = e.GempID"
                + (heldOnly ? " WHERE sp.GPersonID IS NOT NULL" : "") + " ORDER BY s.stCode", null);
        }

        public static void Insert(StructuresModel item)
        {
            item.GstID = Guid.NewGuid();
            Comon.Execute("INSERT INTO Structures (GstID, stCode, stName, GstParentID) VALUES (@GstID, @stCode, @stName, @GstParentID)",
                new { item.GstID, item.stCode, item.stName, GstParentID = Comon.Id(item.GstParentID) });
            SetHolder(item.GstID, item.GPersonID);
        }

        /// <summary>Saves the position; a changed holder ends the old holding and starts a new one.</summary>
        public static void Update(StructuresModel item, Guid oldPersonID)
        {
            Comon.Execute("UPDATE Structures SET stCode = @stCode, stName = @stName, GstParentID = @GstParentID WHERE GstID = @GstID",
                new { item.GstID, item.stCode, item.stName, GstParentID = Comon.Id(item.GstParentID) });
            if (item.GPersonID != oldPersonID)
            {
                Comon.Execute("UPDATE StructureToPerson SET IsActive = 0 WHERE GStructureID = @GstID", new { item.GstID });
                SetHolder(item.GstID, item.GPersonID);
            }
        }

        static void SetHolder(Guid GstID, Guid GPersonID)
        {
            if (GPersonID != Guid.Empty)
                Comon.Execute("INSERT INTO StructureToPerson (StructureToPersonID, GStructureID, GPersonID, IsActive) VALUES (NEWID(), @GstID, @GPersonID, 1)", new { GstID, GPersonID });
        }

        /// <summary>The position has sub-positions, or a letter or a settings row names it.</summary>
        public static bool InUse(Guid GstID)
        {
            return Convert.ToInt32(Comon.Scalar(@"SELECT (SELECT COUNT(*) FROM Structures WHERE GstParentID = @GstID)
 + (SELECT COUNT(*) FROM Letters WHERE GSenderSematID = @GstID OR GReceiverSematID = @GstID)
 + (SELECT COUNT(*) FROM Settings WHERE GDefaultSenderSematID = @GstID OR GDefaultReceiverSematID = @GstID)", new { GstID })) > 0;
        }

        public static void Delete(Guid GstID)
        {
            Comon.Execute("DELETE FROM StructureToPerson WHERE GStructureID = @GstID", new { GstID });
            Comon.Execute("DELETE FROM Structures WHERE GstID = @GstID", new { GstID });
        }
    }

    /// <summary>The personnel (tblEmploy).</summary>
    public static class EmployDAL
    {
        public static List<EmployModel> SelectAll()
        {
            return Comon.Query<EmployModel>("SELECT GempID, empCode, empName, empFamily, empFather FROM tblEmploy ORDER BY empFamily, empName", null);
        }

        public static void Insert(EmployModel item)
        {
            item.GempID = Guid.NewGuid();
            Comon.Execute("INSERT INTO tblEmploy (GempID, empCode, empName, empFamily, empFather) VALUES (@GempID, @empCode, @empName, @empFamily, @empFather)",
                new { item.GempID, item.empCode, item.empName, item.empFamily, item.empFather });
        }

        public static void Update(EmployModel item)
        {
            Comon.Execute("UPDATE tblEmploy SET empCode = @empCode, empName = @empName, empFamily = @empFamily, empFather = @empFather WHERE GempID = @GempID",
                new { item.GempID, item.empCode, item.empName, item.empFamily, item.empFather });
        }

        public static bool IsDuplicate(EmployModel item)
        {
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM tblEmploy WHERE empCode = @empCode AND GempID <> @GempID", new { item.empCode, item.GempID })) > 0;
        }

        /// <summary>The employee holds a position, is a user's person, or sent or received a letter.</summary>
        public static bool InUse(Guid GempID)
        {
            return Convert.ToInt32(Comon.Scalar(@"SELECT (SELECT COUNT(*) FROM StructureToPerson WHERE GPersonID = @GempID AND IsActive = 1)
 + (SELECT COUNT(*) FROM EmployToUser WHERE GempID = @GempID) + (SELECT COUNT(*) FROM Letters WHERE GSenderID = @GempID OR GReceiverID = @GempID)", new { GempID })) > 0;
        }

        public static void Delete(Guid GempID)
        {
            Comon.Execute("DELETE FROM tblEmploy WHERE GempID = @GempID", new { GempID });
        }
    }

    public static partial class SubjectDAL
    {
        public static List<SubjectModel> SelectAll()
        {
            return Comon.Query<SubjectModel>("SELECT GsID, GsParentID, sCode, sName FROM Subject ORDER BY sCode", null);
        }
    }

    public static partial class SettingsDAL
    {
        public static List<SettingsModel> SelectAll()
        {
            return Comon.Query<SettingsModel>(@"SELECT st.*, snd.stName AS SenderStName, rcv.stName AS ReceiverStName FROM Settings st
LEFT JOIN Structures snd ON st.GDefaultSenderSematID = snd.GstID LEFT JOIN Structures rcv ON st.GDefaultReceiverSematID = rcv.GstID ORDER BY st.AccYear DESC, st.DabirCode", null);
        }
    }

    public static partial class GenerateLetterNoDAL
    {
        /// <summary>Replaces the settings' letter-number parts with these, in this order.</summary>
        public static void Save(Guid GSettingsID, List<string> fieldNames)
        {
            Comon.Execute("DELETE FROM GenerateLetterNo WHERE GSettingsID = @GSettingsID", new { GSettingsID });
            for (int i = 0; i < fieldNames.Count; i++)
                Comon.Execute("INSERT INTO GenerateLetterNo (GGenerateLetterNoID, GSettingsID, FieldName, FieldOrder) VALUES (NEWID(), @GSettingsID, @FieldName, @FieldOrder)",
                    new { GSettingsID, FieldName = fieldNames[i], FieldOrder = i + 1 });
        }
    }

    public static partial class TemplateDAL
    {
        public static void Insert(TemplateModel item)
        {
            item.GTemplateID = Guid.NewGuid();
            Comon.Execute("INSERT INTO Template (GTemplateID, TemplateName, Girande1, Girande2, Subject) VALUES (@GTemplateID, @TemplateName, @Girande1, @Girande2, @Subject)",
                new { item.GTemplateID, item.TemplateName, item.Girande1, item.Girande2, item.Subject });
        }

        public static void Update(TemplateModel item)
        {
            Comon.Execute("UPDATE Template SET TemplateName = @TemplateName, Girande1 = @Girande1, Girande2 = @Girande2, Subject = @Subject WHERE GTemplateID = @GTemplateID",
                new { item.GTemplateID, item.TemplateName, item.Girande1, item.Girande2, item.Subject });
        }

        public static void Delete(Guid GTemplateID)
        {
            Comon.Execute("DELETE FROM Template WHERE GTemplateID = @GTemplateID", new { GTemplateID });
        }
    }
}
