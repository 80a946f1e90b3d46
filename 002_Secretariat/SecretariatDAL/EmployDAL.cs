/*
 * Personnel queries on tblEmploy, used by the personnel list and its edit dialog. Inserts and
 * updates write all four text fields. Duplicates are judged by empCode alone. InUse looks in three
 * other tables for references before a delete is offered.
 */
using System;
using System.Collections.Generic;
using SecretariatModel;
using EmployModel = JalnovoPayrollModel.EmployModel;

namespace SecretariatDAL
{
    /// <summary>The personnel (tblEmploy).</summary>
    public static class EmployDAL
    {
        public static List<EmployModel> SelectAll()
        {
            // Sorted by family name, then by first name within the same family.
            return Comon.Query<EmployModel>("SELECT GempID, empCode, empName, empFamily, empFather FROM tblEmploy ORDER BY empFamily, empName", null);
        }

        public static void Insert(EmployModel item)
        {
            // The new id is set on the passed item, so the caller sees it after the insert.
            item.GempID = Guid.NewGuid();
            Comon.Execute("INSERT INTO tblEmploy (GempID, empCode, empName, empFamily, empFather) VALUES (@GempID, @empCode, @empName, @empFamily, @empFather)",
                new { item.GempID, item.empCode, item.empName, item.empFamily, item.empFather });
        }

        public static void Update(EmployModel item)
        {
            Comon.Execute("UPDATE tblEmploy SET empCode = @empCode, empName = @empName, empFamily = @empFamily, empFather = @empFather WHERE GempID = @GempID",
                new { item.GempID, item.empCode, item.empName, item.empFamily, item.empFather });
        }

        public static bool IsDuplicate(EmployModel item)
        {
            // Only empCode is compared, and the row with the item's own id is left out, so
            // re-saving an unchanged code is allowed.
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM tblEmploy WHERE empCode = @empCode AND GempID <> @GempID", new { item.empCode, item.GempID })) > 0;
        }

        /// <summary>The employee holds a position, is a user's person, or sent or received a letter.</summary>
        public static bool InUse(Guid GempID)
        {
            // The three counts are summed, and any non-zero total means in use. For example, 0
            // active positions, 1 user link and 0 letters give 1. Only active StructureToPerson
            // rows count.
            return Convert.ToInt32(Comon.Scalar(@"SELECT (SELECT COUNT(*) FROM StructureToPerson WHERE GPersonID = @GempID AND IsActive = 1)
 + (SELECT COUNT(*) FROM EmployToUser WHERE GempID = @GempID) + (SELECT COUNT(*) FROM Letters WHERE GSenderID = @GempID OR GReceiverID = @GempID)", new { GempID })) > 0;
        }

        public static void Delete(Guid GempID)
        {
            // No reference check happens here; FormLovEmployee calls InUse first.
            Comon.Execute("DELETE FROM tblEmploy WHERE GempID = @GempID", new { GempID });
        }
    }
}
