using System;
using System.Collections.Generic;
using DORSANEX.CommonLibrary;
using SecretariatModel;

namespace SecretariatDAL
{
    /// <summary>Referral groups: named sets of positions (ErjahGroupMaster / ErjahGroupDetail).</summary>
    public static class ErjahGroupDAL
    {
        /// <summary>
        /// Groups are sorted by title.
        /// </summary>
        public static List<ErjahGroupMasterModel> SelectAll()
        {
            return Comon.Query<ErjahGroupMasterModel>("SELECT GErjahGroupID, ErjahGroupTitle FROM ErjahGroupMaster ORDER BY ErjahGroupTitle", null);
        }

        public static Guid Insert(string ErjahGroupTitle)
        {
            // The id is made here so it can be returned.
            Guid id = Guid.NewGuid();
            Comon.Execute("INSERT INTO ErjahGroupMaster (GErjahGroupID, ErjahGroupTitle) VALUES (@id, @ErjahGroupTitle)", new { id, ErjahGroupTitle });
            return id;
        }

        public static void Update(Guid GErjahGroupID, string ErjahGroupTitle)
        {
            Comon.Execute("UPDATE ErjahGroupMaster SET ErjahGroupTitle = @ErjahGroupTitle WHERE GErjahGroupID = @GErjahGroupID", new { GErjahGroupID, ErjahGroupTitle });
        }

        public static void Delete(Guid GErjahGroupID)
        {
            // The details go first, so no detail is left pointing at a deleted group; the two
            // deletes are separate statements.
            Comon.Execute("DELETE FROM ErjahGroupDetail WHERE GErjahGroupID = @GErjahGroupID", new { GErjahGroupID });
            Comon.Execute("DELETE FROM ErjahGroupMaster WHERE GErjahGroupID = @GErjahGroupID", new { GErjahGroupID });
        }

        /// <summary>The group's positions with their holder when added.</summary>
        public static List<ErjahGroupDetailModel> SelectDetails(Guid GErjahGroupID)
        {
            // A LEFT JOIN on the person, so a position with no matching employee is still listed,
            // with a null PersonName; the INNER JOIN drops details whose position is gone.
            return Comon.Query<ErjahGroupDetailModel>(@"SELECT d.GErjahGroupDetailID, d.GStructureID, s.stName, e.empName + ' ' + e.empFamily AS PersonName
FROM ErjahGroupDetail d INNER JOIN Structures s ON d.GStructureID = s.GstID LEFT JOIN tblEmploy e ON d.GPersonID = e.GempID
WHERE d.GErjahGroupID = @GErjahGroupID ORDER BY s.stName", new { GErjahGroupID });
        }

        public static void InsertDetail(Guid GErjahGroupID, Guid GStructureID, Guid GPersonID)
        {
            // GPersonID is stored as given; Guid.Empty is not turned into NULL here.
            Comon.Execute("INSERT INTO ErjahGroupDetail (GErjahGroupDetailID, GErjahGroupID, GStructureID, GPersonID) VALUES (NEWID(), @GErjahGroupID, @GStructureID, @GPersonID)",
                new { GErjahGroupID, GStructureID, GPersonID });
        }

        public static void DeleteDetail(Guid GErjahGroupDetailID)
        {
            Comon.Execute("DELETE FROM ErjahGroupDetail WHERE GErjahGroupDetailID = @GErjahGroupDetailID", new { GErjahGroupDetailID });
        }
    }
}
