using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SecretariatModel;
using EmployModel = JalnovoPayrollModel.EmployModel;

namespace SecretariatDAL
{
    /// <summary>Letter subjects: a tree whose codes grow by 3 characters a level.</summary>
    public static partial class SubjectDAL
    {
        public static string SelectNameByCode(string sCode)
        {
            return Convert.ToString(Comon.Scalar("SELECT TOP 1 sName FROM Subject WHERE sCode = @sCode", new { sCode }));
        }

        /// <summary>Another subject already has this code.</summary>
        public static bool IsDuplicate(SubjectModel item, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM Subject WHERE sCode = @sCode AND GsID <> @GsID",
                new { item.sCode, item.GsID }, sqlcon, sqlTran, DatabaseName)) > 0;
        }

        public static bool HasChild(Guid GsID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM Subject WHERE GsParentID = @GsID", new { GsID }, sqlcon, sqlTran, DatabaseName)) > 0;
        }

        public static bool UseLetter(Guid GsID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM Letters WHERE GSubjectID = @GsID", new { GsID }, sqlcon, sqlTran, DatabaseName)) > 0;
        }

        public static void Delete(Guid GsID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            Comon.Execute("DELETE FROM Subject WHERE GsID = @GsID", new { GsID }, sqlcon, sqlTran, DatabaseName);
        }
    }

    /// <summary>The secretariat's settings (dabirkhane): letter numbering and default positions.</summary>
    public static partial class SettingsDAL
    {
        public static Guid Insert(SettingsModel model)
        {
            Guid id = Guid.NewGuid();
            Comon.Execute(@"INSERT INTO Settings (GSettingsID, DabirName, DabirCode, FirstInLetterNo, FirstOutLetterNo, GDefaultSenderSematID, GDefaultReceiverSematID, Ghaleb, NextLetterNo, Seperate, AccYear)
VALUES (@GSettingsID, @DabirName, @DabirCode, @FirstInLetterNo, @FirstOutLetterNo, @GDefaultSenderSematID, @GDefaultReceiverSematID, @Ghaleb, @NextLetterNo, @Seperate, @AccYear)", Args(id, model));
            return id;
        }

        public static void Update(SettingsModel model)
        {
            Comon.Execute(@"UPDATE Settings SET DabirName = @DabirName, DabirCode = @DabirCode, FirstInLetterNo = @FirstInLetterNo, FirstOutLetterNo = @FirstOutLetterNo,
GDefaultSenderSematID = @GDefaultSenderSematID, GDefaultReceiverSematID = @GDefaultReceiverSematID, Ghaleb = @Ghaleb, NextLetterNo = @NextLetterNo, Seperate = @Seperate, AccYear = @AccYear
WHERE GSettingsID = @GSettingsID", Args(model.GSettingsID, model));
        }

        public static void Delete(Guid GSettingsID)
        {
            Comon.Execute("DELETE FROM Settings WHERE GSettingsID = @GSettingsID", new { GSettingsID });
        }

        /// <summary>The settings of the latest accounting year, or Guid.Empty.</summary>
        public static Guid SelectCurrentID()
        {
            object id = Comon.Scalar("SELECT TOP 1 GSettingsID FROM Settings ORDER BY AccYear DESC", null);
            return id == null ? Guid.Empty : (Guid)Comon.ToType(id, typeof(Guid));
        }

        static object Args(Guid GSettingsID, SettingsModel m)
        {
            return new { GSettingsID, m.DabirName, m.DabirCode, m.FirstInLetterNo, m.FirstOutLetterNo, GDefaultSenderSematID = Comon.Id(m.GDefaultSenderSematID),
                GDefaultReceiverSematID = Comon.Id(m.GDefaultReceiverSematID), m.Ghaleb, m.NextLetterNo, m.Seperate, m.AccYear };
        }
    }

    public static partial class GenerateLetterNoDAL
    {
        /// <summary>The parts (^Year, ^Serial, ...) of the settings' letter-number format, in order.</summary>
        public static List<GenerateLetterNoModel> SelectAll(Guid GSettingsID)
        {
            return Comon.Query<GenerateLetterNoModel>("SELECT FieldName FROM GenerateLetterNo WHERE GSettingsID = @GSettingsID ORDER BY FieldOrder", new { GSettingsID });
        }
    }

    public static partial class TemplateDAL
    {
        public static List<TemplateModel> SelectAll(SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Query<TemplateModel>("SELECT GTemplateID, TemplateName, Girande1, Girande2, Subject FROM Template ORDER BY TemplateName", null, sqlcon, sqlTran, DatabaseName);
        }

        /// <summary>The id of the position with this name, or null.</summary>
        public static object SelectReceiver(string stName, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Scalar("SELECT TOP 1 GstID FROM Structures WHERE stName = @stName", new { stName }, sqlcon, sqlTran, DatabaseName);
        }

        /// <summary>The id of the employee with this name (first name, or first and last name), or null.</summary>
        public static object SelectReceiverPers(string empName, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Scalar("SELECT TOP 1 GempID FROM tblEmploy WHERE empName = @empName OR empName + ' ' + empFamily = @empName", new { empName }, sqlcon, sqlTran, DatabaseName);
        }

        public static object SelectSubject(string sName, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.Scalar("SELECT TOP 1 GsID FROM Subject WHERE sName = @sName", new { sName }, sqlcon, sqlTran, DatabaseName);
        }
    }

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

    public static class CustomerEmployDAL
    {
        public static List<CustomerEmployModel> SelectAll()
        {
            return Comon.Query<CustomerEmployModel>("SELECT GCustomerID, CustNo, CustName, type FROM View_CustomerEmploy ORDER BY CustName", null);
        }

        /// <summary>1 customers, 2 employees.</summary>
        public static List<CustomerEmployModel> SelectBytype(int type)
        {
            return Comon.Query<CustomerEmployModel>("SELECT GCustomerID, CustNo, CustName, type FROM View_CustomerEmploy WHERE type = @type ORDER BY CustName", new { type });
        }
    }

    public static class SecCanReciveDAL
    {
        /// <summary>The employees the given one can refer letters to: every other holder of a position.</summary>
        public static List<EmployModel> SelectByGStructIDAndGEmpID(Guid GempID)
        {
            return Comon.Query<EmployModel>(@"SELECT DISTINCT e.GempID, e.empCode, e.empName, e.empFamily, e.empFather
FROM tblEmploy e INNER JOIN StructureToPerson sp ON sp.GPersonID = e.GempID AND sp.IsActive = 1
WHERE e.GempID <> @GempID ORDER BY e.empFamily", new { GempID });
        }

        /// <summary>The employees the secretariat may receive letters for.</summary>
        public static List<SecCanReciveModel> SelectByGSettingsID(Guid GSettingsID)
        {
            return Comon.Query<SecCanReciveModel>(@"SELECT e.GempID AS GEmpId, e.empCode, e.empName, e.empFamily, e.empFather
FROM SecCanRecive r INNER JOIN tblEmploy e ON r.GempID = e.GempID WHERE r.GSettingsID = @GSettingsID ORDER BY e.empFamily", new { GSettingsID });
        }

        /// <summary>The holder of the parent position of the employee's position, or null.</summary>
        public static EmployModel ManagerOfEmploy(Guid GempID, SqlConnection sqlcon, SqlTransaction sqlTran, string DatabaseName)
        {
            return Comon.First<EmployModel>(@"SELECT TOP 1 e.GempID, e.empCode, e.empName, e.empFamily, e.empFather
FROM StructureToPerson sp INNER JOIN Structures s ON sp.GStructureID = s.GstID
INNER JOIN StructureToPerson mp ON mp.GStructureID = s.GstParentID AND mp.IsActive = 1
INNER JOIN tblEmploy e ON mp.GPersonID = e.GempID
WHERE sp.GPersonID = @GempID AND sp.IsActive = 1", new { GempID }, sqlcon, sqlTran, DatabaseName);
        }
    }

    public static class SecCanSendDAL
    {
        /// <summary>The employees the secretariat may send letters for.</summary>
        public static List<SecCanSendModel> SelectByGSettingsID(Guid GSettingsID)
        {
            return Comon.Query<SecCanSendModel>(@"SELECT e.GempID AS GEmpId, e.empCode, e.empName, e.empFamily, e.empFather
FROM SecCanSend s INNER JOIN tblEmploy e ON s.GempID = e.GempID WHERE s.GSettingsID = @GSettingsID ORDER BY e.empFamily", new { GSettingsID });
        }
    }
}
