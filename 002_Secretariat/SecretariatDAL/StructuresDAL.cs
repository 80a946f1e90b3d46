using System;
using System.Collections.Generic;
using SecretariatModel;
using EmployModel = JalnovoPayrollModel.EmployModel;

namespace SecretariatDAL
{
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
}
