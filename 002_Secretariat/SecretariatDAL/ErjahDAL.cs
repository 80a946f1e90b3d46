using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;

namespace SecretariatDAL
{
    public static class ErjahDAL
    {
        public static ErjahModel Select(Guid GErjahID)
        {
            // A LEFT JOIN, so a referral whose receiver is missing still loads, with null receiver
            // fields.
            return Comon.First<ErjahModel>(@"SELECT e.*, r.empCode AS ReceiverCode, r.empName + ' ' + r.empFamily AS ReceiverName
FROM Erjah e LEFT JOIN tblEmploy r ON e.GReceiverID = r.GempID WHERE e.GErjahID = @GErjahID", new { GErjahID });
        }

        /// <summary>The number the next referral of the letter gets.</summary>
        public static int Count(Guid GLetterID)
        {
            // A letter with 3 referrals gives 4.
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM Erjah WHERE GLetterID = @GLetterID", new { GLetterID })) + 1;
        }

        public static void Insert(int ErjahNo, int OperKind, Guid GLetterID, string IndicatorNo, string ErjahDesc, byte ErjahStatus, byte ErjahKind, byte Emergence, DateTime ExpireDate, Guid GReceiverID, Guid GSenderID)
        {
            // No form or workflow links; the empty ids are stored as NULL.
            Insert(ErjahNo, OperKind, GLetterID, IndicatorNo, ErjahDesc, ErjahStatus, ErjahKind, Emergence, ExpireDate, GReceiverID, GSenderID, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty);
        }

        /// <summary>A referral; the last five ids tie it to a custom form, its workflow activity, a kartabl branch and the workflow bookmark and instance (empty: none).</summary>
        public static void Insert(int ErjahNo, int OperKind, Guid GLetterID, int IndicatorNo, string ErjahDesc, byte ErjahStatus, byte ErjahKind, byte Emergence, DateTime ExpireDate, Guid GReceiverID, Guid GSenderID, Guid GFormID, Guid GActivityID, Guid GMainPageID, Guid BMName, Guid WfInstanceId)
        {
            // The int indicator goes in as text, the same way the string overload stores it.
            Insert(ErjahNo, OperKind, GLetterID, IndicatorNo.ToString(), ErjahDesc, ErjahStatus, ErjahKind, Emergence, ExpireDate, GReceiverID, GSenderID, GFormID, GActivityID, GMainPageID, BMName, WfInstanceId);
        }

        static void Insert(int ErjahNo, int OperKind, Guid GLetterID, string IndicatorNo, string ErjahDesc, byte ErjahStatus, byte ErjahKind, byte Emergence, DateTime ExpireDate, Guid GReceiverID, Guid GSenderID, Guid GFormID, Guid GActivityID, Guid GMainPageID, Guid BMName, Guid WfInstanceId)
        {
            // ErjahDate comes from the server clock; the byte codes are sent as int; empty link
            // ids become NULL through Comon.Id.
            Comon.Execute(@"INSERT INTO Erjah (GErjahID, ErjahNo, ErjahDate, OperKind, GLetterID, IndicatorNo, ErjahDesc, ErjahStatus, ErjahKind, Emergence, ExpireDate, GReceiverID, GSenderID, GFormID, GActivityID, GMainPageID, BMName, WfInstanceId)
VALUES (NEWID(), @ErjahNo, GETDATE(), @OperKind, @GLetterID, @IndicatorNo, @ErjahDesc, @ErjahStatus, @ErjahKind, @Emergence, @ExpireDate, @GReceiverID, @GSenderID, @GFormID, @GActivityID, @GMainPageID, @BMName, @WfInstanceId)",
                new { ErjahNo, OperKind, GLetterID, IndicatorNo, ErjahDesc, ErjahStatus = (int)ErjahStatus, ErjahKind = (int)ErjahKind, Emergence = (int)Emergence, ExpireDate, GReceiverID, GSenderID,
                      GFormID = Comon.Id(GFormID), GActivityID = Comon.Id(GActivityID), GMainPageID = Comon.Id(GMainPageID), BMName = Comon.Id(BMName), WfInstanceId = Comon.Id(WfInstanceId) });
        }

        /// <summary>0 new, 1 referred on, 2 archived (baygani).</summary>
        public static void UpdateStatus(Guid GErjahID, byte ErjahStatus, SqlConnection sqlcon = null, SqlTransaction sqlTran = null, string DatabaseName = "")
        {
            // A caller's connection and transaction can be passed in, so this joins the caller's
            // work, and the connection is left open.
            Comon.Execute("UPDATE Erjah SET ErjahStatus = @ErjahStatus WHERE GErjahID = @GErjahID", new { GErjahID, ErjahStatus = (int)ErjahStatus }, sqlcon, sqlTran, DatabaseName);
        }

        /// <summary>The person's kartabl: referrals to GReceiverID not yet referred on or archived (status 0), newest first.</summary>
        public static List<ErjahModel> SelectKartabl(Guid GReceiverID)
        {
            // A NULL status counts as 0.
            return Comon.Query<ErjahModel>("SELECT * FROM Erjah e WHERE e.GReceiverID = @GReceiverID AND ISNULL(e.ErjahStatus, 0) = 0 ORDER BY e.ErjahDate DESC", new { GReceiverID });
        }

        /// <summary>The bookmark at which the referral's workflow waits (RunWF resumes it by this name).</summary>
        public static void UpdateBMName(Guid GErjahID, Guid BMName)
        {
            // BMName is not passed through Comon.Id, so Guid.Empty is stored as is, not as NULL.
            Comon.Execute("UPDATE Erjah SET BMName = @BMName WHERE GErjahID = @GErjahID", new { GErjahID, BMName });
        }
    }
}
