/*
 * Links reports to users. A plain model carries one assignment, and a static data layer inserts,
 * deletes and lists assignments; each call opens its own connection and passes its values as SQL
 * parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Secretariat
{
    public class RepGenReportsToUserModel
    {

        #region Properties

        public Guid RepGenReportsToUserID { get; set; }
        public Guid GRepGenReportsId { get; set; }
        public Guid GuCode { get; set; }
        /// <summary>
        /// Filled only by SelectByRepGenReportsID, from the joined user table.
        /// </summary>
        public string uName { get; set; }
        public string uTitle { get; set; }
        #endregion
    }
    #region DAL

    public static class RepGenReportsToUserDAL
    {
        public static void Insert(RepGenReportsToUserModel RepGenReportsToUser)
        {

            using (SqlConnection Conn = new SqlConnection(ArgessAccWin.CGolobalValue.sqlconectionString))
            {
                Conn.Open();
                // insert area 
                SqlCommand cmd = Conn.CreateCommand();

                // The existence check makes repeated assignment of the same report and user a
                // no-op instead of adding a duplicate row.
                cmd.CommandText = @"IF NOT EXISTS (SELECT TOP 1 1 FROM RepGenReportsToUser WHERE GRepGenReportsId = @GRepGenReportsId AND GuCode = @GuCode) 
BEGIN
    INSERT INTO RepGenReportsToUser (GRepGenReportsId, GuCode) VALUES (@GRepGenReportsId, @GuCode)
END";
                cmd.Parameters.AddWithValue("@GRepGenReportsId", RepGenReportsToUser.GRepGenReportsId);
                cmd.Parameters.AddWithValue("@GuCode", RepGenReportsToUser.GuCode);
                cmd.ExecuteNonQuery();
                Conn.Close();
            }
        }

        public static void Delete(RepGenReportsToUserModel RepGenReportsToUser)
        {
            using (SqlConnection Conn = new SqlConnection(ArgessAccWin.CGolobalValue.sqlconectionString))
            {
                Conn.Open();
                SqlCommand cmd = Conn.CreateCommand();

                // Removes the assignment matched by both keys; if no row matches, nothing happens.
                cmd.CommandText = @"DELETE FROM RepGenReportsToUser WHERE GRepGenReportsId = @GRepGenReportsId AND GuCode = @GuCode";
                cmd.Parameters.AddWithValue("@GRepGenReportsId", RepGenReportsToUser.GRepGenReportsId);
                cmd.Parameters.AddWithValue("@GuCode", RepGenReportsToUser.GuCode);
                cmd.ExecuteNonQuery();
                Conn.Close();
            }
        }

        public static List<RepGenReportsToUserModel> SelectByRepGenReportsID(Guid GRepGenReportsID)
        {
            using (SqlConnection Conn = new SqlConnection(ArgessAccWin.CGolobalValue.sqlconectionString))
            {
                Conn.Open();
                SqlCommand cmd = Conn.CreateCommand();

                // The inner join drops any assignment whose GuCode has no matching TUA_User row.
                cmd.CommandText = @"SELECT  dbo.RepGenReportsToUser.RepGenReportsToUserID, dbo.RepGenReportsToUser.GRepGenReportsId, dbo.RepGenReportsToUser.GuCode, dbo.TUA_User.uName, dbo.TUA_User.uTitle
FROM   dbo.RepGenReportsToUser INNER JOIN dbo.TUA_User ON dbo.RepGenReportsToUser.GuCode = dbo.TUA_User.GuCode
WHERE  (dbo.RepGenReportsToUser.GRepGenReportsId = @GRepGenReportsId)";
                cmd.Parameters.AddWithValue("@GRepGenReportsId", GRepGenReportsID);

                List<RepGenReportsToUserModel> ModelList = new List<RepGenReportsToUserModel>();
                using (IDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        RepGenReportsToUserModel Model = new RepGenReportsToUserModel();
                        // GUID columns are read through their string form, and the result is built
                        // into a new Guid.
                        Model.RepGenReportsToUserID = new Guid(r["RepGenReportsToUserID"].ToString());
                        Model.GRepGenReportsId = new Guid(r["GRepGenReportsId"].ToString());
                        Model.GuCode = new Guid(r["GuCode"].ToString());
                        Model.uName = r["uName"].ToString();
                        Model.uTitle = r["uTitle"].ToString();
                        ModelList.Add(Model);
                    }
                    r.Close();
                }
                Conn.Close();

                return ModelList;
            }
        }



    }
    #endregion
}
