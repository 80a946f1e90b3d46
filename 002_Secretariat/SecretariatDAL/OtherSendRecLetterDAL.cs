using System;
using System.Collections.Generic;
using DORSANEX.CommonLibrary;
using SecretariatModel;

namespace SecretariatDAL
{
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
}
