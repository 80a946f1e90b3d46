/*
 * Stores rows of the Settings table. Insert and Update both build their parameters with Args, so
 * they write the same set of columns. SelectCurrentID picks the row with the highest AccYear, and
 * SelectAll adds the names of the default sender and receiver positions from Structures.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;
using EmployModel = JalnovoPayrollModel.EmployModel;

namespace SecretariatDAL
{
    /// <summary>The secretariat's settings (dabirkhane): letter numbering and default positions.</summary>
    public static class SettingsDAL
    {
        public static Guid Insert(SettingsModel model)
        {
            // The id is made here rather than by the database, so the caller gets it back without
            // a second read.
            Guid id = Guid.NewGuid();
            Comon.Execute(@"INSERT INTO Settings (GSettingsID, DabirName, DabirCode, FirstInLetterNo, FirstOutLetterNo, GDefaultSenderSematID, GDefaultReceiverSematID, Ghaleb, NextLetterNo, Seperate, AccYear)
VALUES (@GSettingsID, @DabirName, @DabirCode, @FirstInLetterNo, @FirstOutLetterNo, @GDefaultSenderSematID, @GDefaultReceiverSematID, @Ghaleb, @NextLetterNo, @Seperate, @AccYear)", Args(id, model));
            return id;
        }

        public static void Update(SettingsModel model)
        {
            // Every settings column is overwritten from the model, so a value left unset in the
            // model is written as unset.
            Comon.Execute(@"UPDATE Settings SET DabirName = @DabirName, DabirCode = @DabirCode, FirstInLetterNo = @FirstInLetterNo, FirstOutLetterNo = @FirstOutLetterNo,
GDefaultSenderSematID = @GDefaultSenderSematID, GDefaultReceiverSematID = @GDefaultReceiverSematID, Ghaleb = @Ghaleb, NextLetterNo = @NextLetterNo, Seperate = @Seperate, AccYear = @AccYear
WHERE GSettingsID = @GSettingsID", Args(model.GSettingsID, model));
        }

        public static void Delete(Guid GSettingsID)
        {
            Comon.Execute("DELETE FROM Settings WHERE GSettingsID = @GSettingsID", new { GSettingsID });
        }

        /// <summary>The settings of the latest accounting year, or Guid.Empty.</summary>
        public static Guid SelectCurrentID()
        {
            // When several rows exist, the one with the greatest AccYear wins; rows with the same
            // year come in no set order.
            object id = Comon.Scalar("SELECT TOP 1 GSettingsID FROM Settings ORDER BY AccYear DESC", null);
            // A null result maps to Guid.Empty, and any other value is converted to a Guid.
            return id == null ? Guid.Empty : (Guid)Comon.ToType(id, typeof(Guid));
        }

        static object Args(Guid GSettingsID, SettingsModel m)
        {
            // Both default position ids pass through Comon.Id, as parent ids do in StructuresDAL;
            // the other values are passed as they are.
            return new { GSettingsID, m.DabirName, m.DabirCode, m.FirstInLetterNo, m.FirstOutLetterNo, GDefaultSenderSematID = Comon.Id(m.GDefaultSenderSematID),
                GDefaultReceiverSematID = Comon.Id(m.GDefaultReceiverSematID), m.Ghaleb, m.NextLetterNo, m.Seperate, m.AccYear };
        }

        public static List<SettingsModel> SelectAll()
        {
            // The left joins keep settings whose default positions are unset or unmatched, giving
            // null names. Rows come newest year first, then by DabirCode.
            return Comon.Query<SettingsModel>(@"SELECT st.*, snd.stName AS SenderStName, rcv.stName AS ReceiverStName FROM Settings st
LEFT JOIN Structures snd ON st.GDefaultSenderSematID = snd.GstID LEFT JOIN Structures rcv ON st.GDefaultReceiverSematID = rcv.GstID ORDER BY st.AccYear DESC, st.DabirCode", null);
        }
    }
}
