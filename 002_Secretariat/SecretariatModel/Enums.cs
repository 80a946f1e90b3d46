/*
 * Holds the module's shared enums, CustomException carrying a CustomError code, CustomDetail
 * describing where an error came from, and BaseEntity.DecodeString for names stored with SQL
 * quoting.
 */
using System;

namespace SecretariatModel
{
    /// <summary>
    /// SecCustomFormsDAL.CreateField compares formMode against Insert.ToString(), so renaming
    /// Insert changes which branch runs.
    /// </summary>
    public enum FormMode { Insert, Update, Delete, View, New, Visit }
    public enum LetterKind { Income, Outcome, InnerLetter }
    public enum LetterStructureType { OUTGOING }
    public enum ExceptionType { Database, Custom, Exception }
    public enum CustomError { CantDelete, cantRegisterCost, DifferedAmount, EmptyDescription, InValidDBDB, NoDetailItem, IncreaseEighteen, OnUseTitle, CanDeleteTitle }

    public class CustomException : Exception
    {
        /// <summary>
        /// The exception carries no message text, so callers read ErrorId.
        /// </summary>
        public CustomException(CustomError errorId) { ErrorId = errorId; }
        public CustomError ErrorId { get; set; }
    }

    public class CustomDetail
    {
        public string Server { get; set; }
        public string Procedure { get; set; }
        public int Number { get; set; }
        public string cMessage { get; set; }
        public ExceptionType ExceptionType { get; set; }
        public CustomError ErrorId { get; set; }
    }

    public class BaseEntity
    {
        /// <summary>Names stored in the database may carry SQL quoting ([dbo].[X]); returns the bare name.</summary>
        public static string DecodeString(string value)
        {
            if (value == null) return string.Empty;
            string s = value.Trim();
            int dot = s.LastIndexOf('.');
            // Only the part after the last dot is kept: for example, '[dbo].[Letters]' becomes
            // '[Letters]' and then 'Letters'.
            if (dot >= 0) s = s.Substring(dot + 1);
            // Brackets and double quotes are stripped only at the ends, so a dot inside brackets
            // still cuts the name at that dot.
            return s.Trim('[', ']', '"');
        }
    }
}
