/*
 * Small writers for three tables: Subject rows are inserted or renamed, and a user is removed from
 * a message group. Each call opens its own connection through Comon on the given database. Utility
 * has no members.
 */
using System;
using SecretariatDAL;
using SecretariatModel;

namespace SecretariatBLL
{
    public class SubjectBLL
    {
        /// <summary>Saves a new subject; returns its id.</summary>
        public Guid Insert(SubjectModel item, string DatabaseName)
        {
            Guid id = Guid.NewGuid();
            // Comon.Id stores an empty parent id as NULL, so a subject without a parent is saved
            // as top level. The anonymous member "id" becomes the @id parameter.
            Comon.Execute("INSERT INTO Subject (GsID, GsParentID, sCode, sName) VALUES (@id, @GsParentID, @sCode, @sName)",
                new { id, GsParentID = Comon.Id(item.GsParentID), item.sCode, item.sName }, null, null, DatabaseName);
            return id;
        }

        public void Update(SubjectModel item, string DatabaseName)
        {
            // Only the code and name change; the parent set at insert stays as it is.
            Comon.Execute("UPDATE Subject SET sCode = @sCode, sName = @sName WHERE GsID = @GsID", new { item.GsID, item.sCode, item.sName }, null, null, DatabaseName);
        }
    }

    public class MessageGroupDetailBLL
    {
        /// <summary>Takes the user out of the message group.</summary>
        public void deleteOneRecord(MessageGroupDetailModel model, string DatabaseName)
        {
            // The row is matched on both the group and the user, so only that one membership is
            // removed.
            Comon.Execute("DELETE FROM MessageGroupDetail WHERE GMessageGroupID = @GMessageGroupID AND GUserID = @GUserID", new { model.GMessageGroupID, model.GUserID }, null, null, DatabaseName);
        }
    }

    public class Utility
    {
    }
}
