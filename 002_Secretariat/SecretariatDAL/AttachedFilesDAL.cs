/*
 * Reads and writes attached files stored inside the AttachedFiles table, keyed by the letter's
 * GOperID. Listing returns only ids and paths; the file content is fetched one file at a time.
 */
using System;
using System.Collections.Generic;
using DORSANEX.CommonLibrary;
using SecretariatModel;

namespace SecretariatDAL
{
    /// <summary>Files attached to a letter (GOperID), kept in the database.</summary>
    public static class AttachedFilesDAL
    {
        public static List<AttachedFilesModel> SelectAll(Guid GOperID)
        {
            // FileData is left out here, so listing a letter's files does not load their contents.
            return Comon.Query<AttachedFilesModel>("SELECT GAttachedFilesID, AttachedFilePath FROM AttachedFiles WHERE GOperID = @GOperID ORDER BY AttachedFilePath", new { GOperID });
        }

        public static byte[] SelectData(Guid GAttachedFilesID)
        {
            // Scalar gives null when no row matches or FileData is NULL, and the cast then returns
            // a null array.
            return (byte[])Comon.Scalar("SELECT FileData FROM AttachedFiles WHERE GAttachedFilesID = @GAttachedFilesID", new { GAttachedFilesID });
        }

        public static void Insert(Guid GOperID, string AttachedFilePath, byte[] FileData)
        {
            // The id is generated by NEWID() on the server, so the caller does not get it back.
            Comon.Execute("INSERT INTO AttachedFiles (GAttachedFilesID, GOperID, AttachedFilePath, FileData) VALUES (NEWID(), @GOperID, @AttachedFilePath, @FileData)",
                new { GOperID, AttachedFilePath, FileData });
        }

        public static void Delete(Guid GAttachedFilesID)
        {
            Comon.Execute("DELETE FROM AttachedFiles WHERE GAttachedFilesID = @GAttachedFilesID", new { GAttachedFilesID });
        }
    }
}
