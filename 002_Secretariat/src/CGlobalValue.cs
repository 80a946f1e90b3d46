using System;
using System.Collections.Generic;
using SecretariatDAL;
using SecretariatModel;

namespace Secretariat
{
    /// <summary>
    /// The program's globals. The sibling libraries' CGolobalValue classes derive from it, so a value Program.Main sets
    /// here is the one they read.
    /// </summary>
    public class CGlobalValue
    {
        protected CGlobalValue() { }

        public static string sqlconectionString { get; set; }
        public static string DatabaseName { get; set; }
        /// <summary>The login name (TUA_User.uID).</summary>
        public static string User_Code { get; set; }
        public static string User_Name { get { return User == null ? null : User.FullName; } }
        public static UserModel User { get; set; }
        public static Guid GuCode { get; set; }
        public static int year { get; set; }
        /// <summary>The logged-in user's employee (EmployToUser), or null.</summary>
        public static JalnovoPayrollModel.EmployModel Person { get; set; }
        /// <summary>The positions (List of StructuresModel) Person holds, or null when none.</summary>
        public static List<StructuresModel> Structures { get; set; }
        public static Guid GSettingID { get; set; }
        public static string permition { get; set; }
        public static string CompName { get; set; }
        public static string CompTel { get; set; }
        public static string CompAddress { get; set; }
        public static string CompFax { get; set; }
        public static string CompStaf { get; set; }

        /// <summary>Sets Person and Structures for User through EmployToUser and StructureToPerson.</summary>
        public static void GetPersonByUser()
        {
            Person = EmployToUserDAL.SelectEmploy(User.GUserID);
            List<StructuresModel> list = Person == null ? null : EmployToUserDAL.SelectStructures(Person.GempID);
            Structures = list != null && list.Count > 0 ? list : null;
        }

        public static void GetSettingID()
        {
            GSettingID = SettingsDAL.SelectCurrentID();
        }

        /// <summary>The user's button flags on the form (a '1' per granted UserButtonAccess position); an admin has all.</summary>
        public static string SetUserAccess(string formCode)
        {
            return UserDAL.SelectButtonAccess(User.GUserID, formCode);
        }
    }
}
