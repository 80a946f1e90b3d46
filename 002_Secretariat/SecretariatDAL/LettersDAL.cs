using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;
using DORSANEX.CommonLibrary;

namespace SecretariatDAL
{
    public static class LettersDAL
    {
        /// <summary>The inner letters (LetterKind.InnerLetter) the employee sent or received, newest first.</summary>
        public static List<LettersModel> SelectAllInnerLetters(Guid GempID)
        {
            return Comon.Query<LettersModel>(@"SELECT l.*, s.sName, k.kName, r.empName + ' ' + r.empFamily AS ReceiverName, se.empName + ' ' + se.empFamily AS SenderName
FROM Letters l LEFT JOIN Subject s ON l.GSubjectID = s.GsID LEFT JOIN Kelase k ON l.GKelaseID = k.GkID
LEFT JOIN tblEmploy r ON l.GReceiverID = r.GempID LEFT JOIN tblEmploy se ON l.GSenderID = se.GempID
WHERE l.LetterKind = @LetterKind AND (l.GSenderID = @GempID OR l.GReceiverID = @GempID)
ORDER BY l.LetterYear DESC, l.LetterNo DESC", new { GempID, LetterKind = (int)LetterKind.InnerLetter });
        }

        public static void UpdateStatus(Guid GLetterID, string LetterStatus)
        {
            Comon.Execute("UPDATE Letters SET LetterStatus = @LetterStatus WHERE GLetterID = @GLetterID", new { GLetterID, LetterStatus });
        }

        /// <summary>Files the letter under the archive class (kelase).</summary>
        public static void Baygani(Guid GLetterID, Guid GKelaseID, string LetterStatus, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            Comon.Execute("UPDATE Letters SET GKelaseID = @GKelaseID, LetterStatus = @LetterStatus WHERE GLetterID = @GLetterID",
                new { GLetterID, GKelaseID, LetterStatus }, sqlcon, sqlTran, DatabaseName);
        }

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
}
