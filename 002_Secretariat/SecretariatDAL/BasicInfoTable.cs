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
}
