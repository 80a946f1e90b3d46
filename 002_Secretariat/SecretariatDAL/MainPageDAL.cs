using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;
using EmployModel = JalnovoPayrollModel.EmployModel;

namespace SecretariatDAL
{
    /// <summary>The user's own kartabl tree (main page branches).</summary>
    public static class MainPageDAL
    {
        public static List<MainPageModel> SelectAll(Guid GUserID)
        {
            return Comon.Query<MainPageModel>("SELECT GMainPageID, GParentID, MainPageCode, MainPageTitle, GuCode, ItemKind FROM MainPage WHERE GuCode = @GUserID ORDER BY MainPageCode", new { GUserID });
        }

        /// <summary>A branch under GParentID; its code is the parent's code (given) plus the two-digit number one past its siblings' highest.</summary>
        public static Guid Insert(Guid GParentID, string MainPageCode, string MainPageTitle, Guid GuCode, byte ItemKind)
        {
            object parent = Comon.Id(GParentID);
            object max = Comon.Scalar("SELECT MAX(MainPageCode) FROM MainPage WHERE GuCode = @GuCode AND ISNULL(GParentID, @Empty) = @Parent",
                new { GuCode, Empty = Guid.Empty, Parent = GParentID });
            int n = max == null ? 0 : Convert.ToInt32(((string)max).Substring(MainPageCode.Length));
            Guid id = Guid.NewGuid();
            Comon.Execute("INSERT INTO MainPage (GMainPageID, GParentID, MainPageCode, MainPageTitle, GuCode, ItemKind) VALUES (@id, @parent, @code, @MainPageTitle, @GuCode, @ItemKind)",
                new { id, parent, code = MainPageCode + (n + 1).ToString("00"), MainPageTitle, GuCode, ItemKind = (int)ItemKind });
            return id;
        }

        public static void Update(Guid GMainPageID, string MainPageTitle)
        {
            Comon.Execute("UPDATE MainPage SET MainPageTitle = @MainPageTitle WHERE GMainPageID = @GMainPageID", new { GMainPageID, MainPageTitle });
        }

        public static void Delete(Guid GMainPageID)
        {
            foreach (MainPageModel child in Comon.Query<MainPageModel>("SELECT GMainPageID FROM MainPage WHERE GParentID = @GMainPageID", new { GMainPageID }))
                Delete(child.GMainPageID);
            Comon.Execute("DELETE FROM MainPage WHERE GMainPageID = @GMainPageID OR GParentID = @GMainPageID", new { GMainPageID });
        }
    }
}
