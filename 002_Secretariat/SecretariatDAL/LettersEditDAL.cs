using System;
using System.Collections.Generic;
using DORSANEX.CommonLibrary;
using SecretariatModel;

namespace SecretariatDAL
{
    public static partial class LettersDAL
    {
        const string Fields = "GSenderID = @GSenderID, GReceiverID = @GReceiverID, GSendRecID = @GSendRecID, Emergence = @Emergence, LetterDate = @LetterDate, ResponseExpire = @ResponseExpire, "
            + "SenderNo = @SenderNo, Checkideh = @Checkideh, Category = @Category, GSubjectID = @GSubjectID, GKelaseID = @GKelaseID, GDocumentID = @GDocumentID, "
            + "DocumentDesc = @DocumentDesc, SenderName = @SenderName, MemberNo = @MemberNo, Atf = @Atf, Peyro = @Peyro";

        /// <summary>
        /// Saves a new letter (status 1) numbered from the settings: LetterNo is the next serial of its year (of its kind too
        /// when the settings number kinds apart, NextLetterNo "0"), from FirstInLetterNo (income) or FirstOutLetterNo on;
        /// CLetterNo is the settings' format (GenerateLetterNo parts joined by Seperate) filled in.
        /// </summary>
        public static void Insert(LettersModel m, Guid GSettingsID)
        {
            SettingsModel s = Comon.First<SettingsModel>("SELECT * FROM Settings WHERE GSettingsID = @GSettingsID", new { GSettingsID }) ?? new SettingsModel();
            object max = Comon.Scalar("SELECT MAX(LetterNo) FROM Letters WHERE LetterYear = @LetterYear" + (s.NextLetterNo == "1" ? "" : " AND LetterKind = @LetterKind"),
                new { m.LetterYear, LetterKind = (int)m.LetterKind });
            int first = Math.Max(1, m.LetterKind == (byte)LetterKind.Income ? s.FirstInLetterNo : s.FirstOutLetterNo);
            m.LetterNo = max == null ? first : Math.Max(first, Convert.ToInt32(max) + 1);
            string date = AHelper.ToShamsi(m.DabirDate);
            List<string> parts = new List<string>();
            foreach (GenerateLetterNoModel g in GenerateLetterNoDAL.SelectAll(GSettingsID))
                switch (g.FieldName)
                {
                    case "^Year": parts.Add(m.LetterYear.ToString()); break;
                    case "^Month": parts.Add(date.Substring(5, 2)); break;
                    case "^Day": parts.Add(date.Substring(8, 2)); break;
                    case "^Dabir": parts.Add(s.DabirCode); break;
                    case "^Serial": parts.Add(m.LetterNo.ToString()); break;
                    default:
                        List<StructuresModel> semat = EmployToUserDAL.SelectStructures(m.GSenderID);
                        parts.Add(semat.Count > 0 ? semat[0].stCode : "");
                        break;
                }
            m.CLetterNo = parts.Count == 0 ? m.LetterNo.ToString() : string.Join(s.Seperate ?? "/", parts.ToArray());
            m.GLetterID = Guid.NewGuid();
            m.LetterStatus = "1";
            Comon.Execute(@"INSERT INTO Letters (GLetterID, LetterYear, LetterNo, CLetterNo, LetterKind, DabirDate, LetterStatus) VALUES (@GLetterID, @LetterYear, @LetterNo, @CLetterNo, @LetterKind, @DabirDate, @LetterStatus)", Args(m));
            Update(m);
        }

        public static void Update(LettersModel m)
        {
            Comon.Execute("UPDATE Letters SET " + Fields + " WHERE GLetterID = @GLetterID", Args(m));
        }

        /// <summary>Deletes the letter with its other receivers, copies and attached files.</summary>
        public static void Delete(Guid GLetterID)
        {
            Comon.Execute("DELETE FROM OtherSendRecLetter WHERE GLetterID = @GLetterID", new { GLetterID });
            Comon.Execute("DELETE FROM AttachedFiles WHERE GOperID = @GLetterID", new { GLetterID });
            Comon.Execute("DELETE FROM Letters WHERE GLetterID = @GLetterID", new { GLetterID });
        }

        static object Args(LettersModel m)
        {
            return new { m.GLetterID, m.LetterYear, m.LetterNo, m.CLetterNo, LetterKind = (int)m.LetterKind, m.DabirDate, m.LetterStatus, GSenderID = Comon.Id(m.GSenderID),
                GReceiverID = Comon.Id(m.GReceiverID), GSendRecID = Comon.Id(m.GSendRecID), m.Emergence, m.LetterDate, m.ResponseExpire, m.SenderNo, m.Checkideh, m.Category,
                GSubjectID = Comon.Id(m.GSubjectID), GKelaseID = Comon.Id(m.GKelaseID), GDocumentID = Comon.Id(m.GDocumentID), m.DocumentDesc, m.SenderName, m.MemberNo, m.Atf, m.Peyro };
        }
    }

    /// <summary>A letter's other receivers (OtherKind 1) and copies (OtherKind 2).</summary>
    public static class OtherSendRecLetterDAL
    {
        public static List<OtherSendRecLetterModel> SelectAll(Guid GLetterID, byte OtherKind)
        {
            return Comon.Query<OtherSendRecLetterModel>(@"SELECT o.GOtherSendRecID, o.GLetterID, o.GPersonID, o.GStructureID, e.empName + ' ' + e.empFamily AS PersonName, s.stName
FROM OtherSendRecLetter o LEFT JOIN tblEmploy e ON o.GPersonID = e.GempID LEFT JOIN Structures s ON o.GStructureID = s.GstID
WHERE o.GLetterID = @GLetterID AND o.OtherKind = @OtherKind", new { GLetterID, OtherKind = (int)OtherKind });
        }

        public static void Insert(Guid GLetterID, Guid GPersonID, Guid GStructureID, byte OtherKind)
        {
            Comon.Execute("INSERT INTO OtherSendRecLetter (GOtherSendRecID, GLetterID, GPersonID, GStructureID, OtherKind) VALUES (NEWID(), @GLetterID, @GPersonID, @GStructureID, @OtherKind)",
                new { GLetterID, GPersonID, GStructureID = Comon.Id(GStructureID), OtherKind = (int)OtherKind });
        }

        public static void Delete(Guid GOtherSendRecID)
        {
            Comon.Execute("DELETE FROM OtherSendRecLetter WHERE GOtherSendRecID = @GOtherSendRecID", new { GOtherSendRecID });
        }
    }

    /// <summary>Files attached to a letter (GOperID), kept in the database.</summary>
    public static class AttachedFilesDAL
    {
        public static List<AttachedFilesModel> SelectAll(Guid GOperID)
        {
            return Comon.Query<AttachedFilesModel>("SELECT GAttachedFilesID, AttachedFilePath FROM AttachedFiles WHERE GOperID = @GOperID ORDER BY AttachedFilePath", new { GOperID });
        }

        public static byte[] SelectData(Guid GAttachedFilesID)
        {
            return (byte[])Comon.Scalar("SELECT FileData FROM AttachedFiles WHERE GAttachedFilesID = @GAttachedFilesID", new { GAttachedFilesID });
        }

        public static void Insert(Guid GOperID, string AttachedFilePath, byte[] FileData)
        {
            Comon.Execute("INSERT INTO AttachedFiles (GAttachedFilesID, GOperID, AttachedFilePath, FileData) VALUES (NEWID(), @GOperID, @AttachedFilePath, @FileData)",
                new { GOperID, AttachedFilePath, FileData });
        }

        public static void Delete(Guid GAttachedFilesID)
        {
            Comon.Execute("DELETE FROM AttachedFiles WHERE GAttachedFilesID = @GAttachedFilesID", new { GAttachedFilesID });
        }
    }

    /// <summary>Referral groups: named sets of positions (ErjahGroupMaster / ErjahGroupDetail).</summary>
    public static class ErjahGroupDAL
    {
        public static List<ErjahGroupMasterModel> SelectAll()
        {
            return Comon.Query<ErjahGroupMasterModel>("SELECT GErjahGroupID, ErjahGroupTitle FROM ErjahGroupMaster ORDER BY ErjahGroupTitle", null);
        }

        public static Guid Insert(string ErjahGroupTitle)
        {
            Guid id = Guid.NewGuid();
            Comon.Execute("INSERT INTO ErjahGroupMaster (GErjahGroupID, ErjahGroupTitle) VALUES (@id, @ErjahGroupTitle)", new { id, ErjahGroupTitle });
            return id;
        }

        public static void Update(Guid GErjahGroupID, string ErjahGroupTitle)
        {
            Comon.Execute("UPDATE ErjahGroupMaster SET ErjahGroupTitle = @ErjahGroupTitle WHERE GErjahGroupID = @GErjahGroupID", new { GErjahGroupID, ErjahGroupTitle });
        }

        public static void Delete(Guid GErjahGroupID)
        {
            Comon.Execute("DELETE FROM ErjahGroupDetail WHERE GErjahGroupID = @GErjahGroupID", new { GErjahGroupID });
            Comon.Execute("DELETE FROM ErjahGroupMaster WHERE GErjahGroupID = @GErjahGroupID", new { GErjahGroupID });
        }

        /// <summary>The group's positions with their holder when added.</summary>
        public static List<ErjahGroupDetailModel> SelectDetails(Guid GErjahGroupID)
        {
            return Comon.Query<ErjahGroupDetailModel>(@"SELECT d.GErjahGroupDetailID, d.GStructureID, s.stName, e.empName + ' ' + e.empFamily AS PersonName
FROM ErjahGroupDetail d INNER JOIN Structures s ON d.GStructureID = s.GstID LEFT JOIN tblEmploy e ON d.GPersonID = e.GempID
WHERE d.GErjahGroupID = @GErjahGroupID ORDER BY s.stName", new { GErjahGroupID });
        }

        public static void InsertDetail(Guid GErjahGroupID, Guid GStructureID, Guid GPersonID)
        {
            Comon.Execute("INSERT INTO ErjahGroupDetail (GErjahGroupDetailID, GErjahGroupID, GStructureID, GPersonID) VALUES (NEWID(), @GErjahGroupID, @GStructureID, @GPersonID)",
                new { GErjahGroupID, GStructureID, GPersonID });
        }

        public static void DeleteDetail(Guid GErjahGroupDetailID)
        {
            Comon.Execute("DELETE FROM ErjahGroupDetail WHERE GErjahGroupDetailID = @GErjahGroupDetailID", new { GErjahGroupDetailID });
        }
    }
}
