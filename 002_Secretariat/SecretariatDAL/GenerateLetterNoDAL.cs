using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;
using EmployModel = JalnovoPayrollModel.EmployModel;

namespace SecretariatDAL
{
    public static class GenerateLetterNoDAL
    {
        /// <summary>The parts (^Year, ^Serial, ...) of the settings' letter-number format, in order.</summary>
        public static List<GenerateLetterNoModel> SelectAll(Guid GSettingsID)
        {
            // Only FieldName is read; FieldOrder gives the order.
            return Comon.Query<GenerateLetterNoModel>("SELECT FieldName FROM GenerateLetterNo WHERE GSettingsID = @GSettingsID ORDER BY FieldOrder", new { GSettingsID });
        }

        /// <summary>Replaces the settings' letter-number parts with these, in this order.</summary>
        public static void Save(Guid GSettingsID, List<string> fieldNames)
        {
            // Old parts go first; an empty list leaves the settings with no parts.
            Comon.Execute("DELETE FROM GenerateLetterNo WHERE GSettingsID = @GSettingsID", new { GSettingsID });
            // FieldOrder starts at 1, so [^Year, ^Serial] is stored as 1 and 2.
            for (int i = 0; i < fieldNames.Count; i++)
                Comon.Execute("INSERT INTO GenerateLetterNo (GGenerateLetterNoID, GSettingsID, FieldName, FieldOrder) VALUES (NEWID(), @GSettingsID, @FieldName, @FieldOrder)",
                    new { GSettingsID, FieldName = fieldNames[i], FieldOrder = i + 1 });
        }
    }
}
