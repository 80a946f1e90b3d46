using System.Collections.Generic;
using System.Data;

namespace SecretariatDAL
{
    /// <summary>The query builder's saved queries (p20_saveView).</summary>
    public static class SavedViewDAL
    {
        public static System.Data.DataTable SelectAll()
        {
            System.Data.DataSet ds;
            Secretariat.SqlHelper.FillData("SELECT ID, Title FROM p20_saveView ORDER BY Title", out ds);
            return ds.Tables[0];
        }

        /// <summary>Updates query ID, or adds a new one when ID is -1; returns its ID.</summary>
        public static int Save(int ID, string Title, string Query)
        {
            if (ID > -1)
            {
                Comon.Execute("UPDATE p20_saveView SET Query = @Query WHERE ID = @ID", new { ID, Query });
                return ID;
            }
            Comon.Execute("INSERT INTO p20_saveView (Title, Query) VALUES (@Title, @Query)", new { Title, Query });
            return System.Convert.ToInt32(Comon.Scalar("SELECT MAX(ID) FROM p20_saveView WHERE Title = @Title", new { Title }));
        }
    }
}
