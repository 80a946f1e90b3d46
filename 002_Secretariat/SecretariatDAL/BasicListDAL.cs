/*
 * One set of list, insert, update, delete, duplicate and in-use queries serves every
 * BasicInfoTable. Each statement is assembled from the descriptor's table and column names. Column
 * aliases map the rows onto BasicInfoModel's ID, Code and Name.
 */
using System;
using System.Collections.Generic;
using SecretariatModel;
using EmployModel = JalnovoPayrollModel.EmployModel;

namespace SecretariatDAL
{
    public static class BasicListDAL
    {
        public static List<BasicInfoModel> SelectAll(BasicInfoTable t)
        {
            // Tables without a code column select '' as Code and are sorted by name. Kelase gives
            // "SELECT GkID AS ID, kCode AS Code, kName AS Name FROM [Kelase] ORDER BY kCode".
            return Comon.Query<BasicInfoModel>("SELECT " + t.Id + " AS ID, " + (t.Code ?? "''") + " AS Code, " + t.Name + " AS Name FROM " + Comon.Name(t.Table)
                + " ORDER BY " + (t.Code ?? t.Name), null);
        }

        public static Guid Insert(BasicInfoTable t, BasicInfoModel item)
        {
            // The new id is written back into the item, so the caller holds the saved row's id as
            // well as getting it returned.
            item.ID = Guid.NewGuid();
            // The code column and @Code are included only when the table has a code column.
            // Otherwise the Code parameter is passed but not referenced.
            Comon.Execute("INSERT INTO " + Comon.Name(t.Table) + " (" + t.Id + (t.Code == null ? "" : ", " + t.Code) + ", " + t.Name + ") VALUES (@ID"
                + (t.Code == null ? "" : ", @Code") + ", @Name)", new { item.ID, item.Code, item.Name });
            return item.ID;
        }

        public static void Update(BasicInfoTable t, BasicInfoModel item)
        {
            Comon.Execute("UPDATE " + Comon.Name(t.Table) + " SET " + (t.Code == null ? "" : t.Code + " = @Code, ") + t.Name + " = @Name WHERE " + t.Id + " = @ID",
                new { item.ID, item.Code, item.Name });
        }

        public static void Delete(BasicInfoTable t, Guid ID)
        {
            Comon.Execute("DELETE FROM " + Comon.Name(t.Table) + " WHERE " + t.Id + " = @ID", new { ID });
        }

        /// <summary>Another code or name the same as the item's (the item itself left out).</summary>
        public static bool IsDuplicate(BasicInfoTable t, BasicInfoModel item)
        {
            // A row counts as a duplicate when it matches on name, or on code where codes exist.
            // The item's own id is excluded so that editing it does not clash with itself.
            return Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM " + Comon.Name(t.Table) + " WHERE " + t.Id + " <> @ID AND (" + t.Name + " = @Name"
                + (t.Code == null ? "" : " OR " + t.Code + " = @Code") + ")", new { item.ID, item.Code, item.Name })) > 0;
        }

        public static bool InUse(BasicInfoTable t, Guid ID)
        {
            // Tables with no user table, such as ResultPurSuit or Eghdam, are never in use, and no
            // query is run for them.
            return t.UsedByTable != null && Convert.ToInt32(Comon.Scalar("SELECT COUNT(*) FROM " + t.UsedByTable + " WHERE " + t.UsedByColumn + " = @ID", new { ID })) > 0;
        }
    }
}
