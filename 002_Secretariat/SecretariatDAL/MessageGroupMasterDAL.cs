using System;
using System.Collections.Generic;
using SecretariatModel;
using System.Data.SqlClient;

namespace SecretariatDAL
{
    /// <summary>A user's message group (MessageGroupMaster) and its members (MessageGroupDetail).</summary>
    public static class MessageGroupMasterDAL
    {
        public static void Insert(MessageGroupMasterModel m, Guid GUserID)
        {
            m.GMessageGroupID = Guid.NewGuid();
            Comon.Execute("INSERT INTO MessageGroupMaster (GMessageGroupID, MessageGroupTitle, GUserID) VALUES (@GMessageGroupID, @MessageGroupTitle, @GUserID)",
                new { m.GMessageGroupID, m.MessageGroupTitle, GUserID });
        }

        public static void Update(MessageGroupMasterModel m)
        {
            Comon.Execute("UPDATE MessageGroupMaster SET MessageGroupTitle = @MessageGroupTitle WHERE GMessageGroupID = @GMessageGroupID", new { m.GMessageGroupID, m.MessageGroupTitle });
        }

        public static void Delete(Guid GMessageGroupID)
        {
            Comon.Execute("DELETE FROM MessageGroupDetail WHERE GMessageGroupID = @GMessageGroupID", new { GMessageGroupID });
            Comon.Execute("DELETE FROM MessageGroupMaster WHERE GMessageGroupID = @GMessageGroupID", new { GMessageGroupID });
        }

        /// <summary>Makes the group's members exactly the given users.</summary>
        public static void SaveMembers(Guid GMessageGroupID, IEnumerable<Guid> users)
        {
            Comon.Execute("DELETE FROM MessageGroupDetail WHERE GMessageGroupID = @GMessageGroupID", new { GMessageGroupID });
            foreach (Guid GUserID in users)
                Comon.Execute("INSERT INTO MessageGroupDetail (GMessageGroupDetailID, GMessageGroupID, GUserID) VALUES (NEWID(), @GMessageGroupID, @GUserID)", new { GMessageGroupID, GUserID });
        }

        /// <summary>The message groups the user made.</summary>
        public static List<MessageGroupMasterModel> SelectAll(Guid GUserID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Query<MessageGroupMasterModel>("SELECT GMessageGroupID, MessageGroupTitle FROM MessageGroupMaster WHERE GUserID = @GUserID ORDER BY MessageGroupTitle",
                new { GUserID }, sqlcon, sqlTran, DatabaseName);
        }
    }
}
