using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using Secretariat;
using SecretariatBLL;
using SecretariatDAL;
using SecretariatModel;
using Xunit;

/// <summary>Secretariat's data layer against the SQL Server stand-in (Database/*.sql loaded into Jalnovo_Config).</summary>
public class SecretariatDataTests
{
    static readonly Guid AdminEmploy = new Guid("7A5E0000-0000-4000-8000-000000000001");
    static readonly Guid ManagerEmploy = new Guid("7A5E0000-0000-4000-8000-000000000002");

    /// <summary>The globals as Program.Main sets them from the decrypted SqlCon.</summary>
    static SecretariatDataTests()
    {
        string con = "user id=sa;data source=127.0.0.1;persist security info=True;initial catalog=Jalnovo_Config;password=Jalnovo_123";
        CGlobalValue.sqlconectionString = con;
        CGlobalValue.DatabaseName = new SqlConnection(con).Database;
    }

    static object Sql(string sql, object args = null)
    {
        using (SqlConnection con = new SqlConnection(CGlobalValue.sqlconectionString))
        using (SqlCommand cmd = new SqlCommand(sql, con))
        {
            if (args != null)
                foreach (PropertyInfo p in args.GetType().GetProperties())
                    cmd.Parameters.AddWithValue("@" + p.Name, p.GetValue(args, null));
            con.Open();
            return cmd.ExecuteScalar();
        }
    }

    [Fact]
    public void Decript_ReadsWhatAutoBatizEncriptWrote()
    {
        string con = CGlobalValue.sqlconectionString;
        string written = (string)typeof(AutoBatiz.FormConfig).Assembly.GetType("AutoBatiz.Program")
            .GetMethod("Encript", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { con });
        Assert.NotEqual(con, written);
        Assert.Equal(con, DorsanexConnectionManager.Decript(written));
    }

    [Fact]
    public void FirstLogin_FindsTheAdminsPersonPositionManagerAndSettings()
    {
        CGlobalValue.User = UserDAL.Select("admin");
        CGlobalValue.GetPersonByUser();
        CGlobalValue.GetSettingID();

        Assert.Equal(AdminEmploy, CGlobalValue.Person.GempID);
        Assert.Equal("دبیرخانه", CGlobalValue.Structures.Single().stName);
        Assert.Equal(ManagerEmploy, SecCanReciveDAL.ManagerOfEmploy(AdminEmploy, null, null, "").GempID);
        Assert.Contains(SecCanReciveDAL.SelectByGStructIDAndGEmpID(AdminEmploy), e => e.GempID == ManagerEmploy);
        Assert.Equal('1', CGlobalValue.SetUserAccess("0323")[0]);
        Assert.Equal(AdminEmploy, SecCanSendDAL.SelectByGSettingsID(CGlobalValue.GSettingID).Single().GEmpId);
        Assert.Equal(new[] { "^Year", "^Serial" }, GenerateLetterNoDAL.SelectAll(CGlobalValue.GSettingID).Select(g => g.FieldName));
        Assert.Equal(new Guid("7A5E0000-0000-4000-8000-000000000012"), (Guid)TemplateDAL.SelectReceiver("دبیرخانه", null, null, ""));
        Assert.Contains(CustomerEmployDAL.SelectBytype(2), c => c.CustName == "مدیر عامل");
    }

    [Fact]
    public void Letter_IsListedForItsPerson_FinalisedAndArchived()
    {
        Guid letter = Guid.NewGuid(), kelase = Guid.NewGuid();
        Sql("INSERT INTO Letters (GLetterID, LetterYear, LetterNo, LetterKind, GSenderID, GReceiverID, Emergence, DocumentDesc, LetterStatus) VALUES (@letter, 1405, 7, 2, @AdminEmploy, @ManagerEmploy, '0', N'نامه آزمایشی', '1')",
            new { letter, AdminEmploy, ManagerEmploy });

        LettersModel listed = LettersDAL.SelectAllInnerLetters(AdminEmploy).Single(l => l.GLetterID == letter);
        Assert.Equal("مدیر عامل", listed.ReceiverName);
        ErjahDAL.Insert(1, 182, letter, listed.LetterNo, listed.DocumentDesc, 0, 1, byte.Parse(listed.Emergence), listed.ResponseExpire, listed.GReceiverID, listed.GSenderID, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty);
        LettersDAL.UpdateStatus(letter, "2");
        LettersDAL.Baygani(letter, kelase, "3", null, null, "");

        Assert.Equal(2, ErjahDAL.Count(letter));
        Assert.Equal("3", LettersDAL.SelectAllInnerLetters(ManagerEmploy).Single(l => l.GLetterID == letter).LetterStatus);
        Assert.Empty(LettersDAL.SelectAllInnerLetters(Guid.NewGuid()));
    }

    [Fact]
    public void Referral_IsInsertedCountedAndItsStatusUpdated()
    {
        Guid letter = Guid.NewGuid();
        Assert.Equal(1, ErjahDAL.Count(letter));
        ErjahDAL.Insert(1, 181, letter, "1405/7", "پیگیری", 0, 1, 0, DateTime.Today.AddDays(3), ManagerEmploy, AdminEmploy);
        Assert.Equal(2, ErjahDAL.Count(letter));
        Guid id = (Guid)Sql("SELECT GErjahID FROM Erjah WHERE GLetterID = @letter", new { letter });

        ErjahDAL.UpdateStatus(id, 2, null, null, "");
        ErjahModel erjah = ErjahDAL.Select(id);
        Assert.Equal(2, erjah.ErjahStatus);
        Assert.Equal("1405/7", erjah.IndicatorNo);
        Assert.Equal("مدیر عامل", erjah.ReceiverName);
    }

    [Fact]
    public void UsersPage_LinksOneEmployee_SavesSheetPermissions_AndBuildsTheKartablTree()
    {
        Guid user = Guid.NewGuid(), emp = Guid.NewGuid();
        Sql("INSERT INTO tblEmploy (GempID, empCode, empName, empFamily) VALUES (@emp, '9', N'کارمند', N'آزمایشی')", new { emp });
        EmployToUserDAL.Insert(emp, user);
        Assert.True(EmployToUserDAL.UseEmpInEmployToUser(emp) && EmployToUserDAL.UseUserInEmployToUser(user));
        Assert.Equal("آزمایشی", EmployToUserDAL.Select(user).Single().empFamily);
        EmployToUserDAL.Delete(EmployToUserDAL.Select(user).Single().GEmpId);
        Assert.False(EmployToUserDAL.UseUserInEmployToUser(user));

        Guid admin = UserDAL.Select("admin").GUserID;
        string old = UserDAL.GetPermition(admin, null, null, "");
        UserDAL.UpdatePerSheet(admin, "1".PadRight(100, '0'), null, null, "");
        Assert.Equal("1".PadRight(100, '0'), UserDAL.GetPermition(admin, null, null, ""));
        UserDAL.UpdatePerSheet(admin, old, null, null, "");

        Guid root = MainPageDAL.Insert(Guid.Empty, "", "شخصی", user, 2);
        Guid child = MainPageDAL.Insert(root, "01", "پیگیری", user, 2);
        MainPageDAL.Update(child, "پیگیری فوری");
        List<MainPageModel> tree = MainPageDAL.SelectAll(user);
        Assert.Equal(new[] { "01", "0101" }, tree.Select(m => m.MainPageCode));
        Assert.Equal("پیگیری فوری", tree[1].MainPageTitle);
        MainPageDAL.Delete(root);
        Assert.Empty(MainPageDAL.SelectAll(user));
    }

    [Fact]
    public void Subject_WithChildren_IsRefusedOnDelete()
    {
        string code = DateTime.Now.Ticks.ToString().Substring(9);
        SubjectBLL bll = new SubjectBLL();
        Guid parent = bll.Insert(new SubjectModel { sCode = code, sName = "اداری" }, "");
        Guid child = bll.Insert(new SubjectModel { GsParentID = parent, sCode = code + "001", sName = "مرخصی" }, "");

        Assert.True(SubjectDAL.IsDuplicate(new SubjectModel { sCode = code + "001" }, null, null, ""));
        Assert.False(SubjectDAL.IsDuplicate(new SubjectModel { GsID = child, sCode = code + "001" }, null, null, ""));
        Assert.True(SubjectDAL.HasChild(parent, null, null, ""));
        Assert.False(SubjectDAL.UseLetter(child, null, null, ""));
        bll.Update(new SubjectModel { GsID = child, sCode = code + "002", sName = "ماموریت" }, "");
        Assert.Equal("ماموریت", SubjectDAL.SelectNameByCode(code + "002"));

        SubjectDAL.Delete(child, null, null, "");
        Assert.False(SubjectDAL.HasChild(parent, null, null, ""));
        SubjectDAL.Delete(parent, null, null, "");
    }

    [Fact]
    public void Settings_AreInsertedUpdatedAndDeleted()
    {
        SettingsModel model = new SettingsModel { DabirName = "دبیرخانه شعبه", DabirCode = "2", Ghaleb = "^Serial", NextLetterNo = "0", Seperate = "/", AccYear = 1300 };
        model.GSettingsID = SettingsDAL.Insert(model);
        model.DabirName = "دبیرخانه شعبه دو";
        SettingsDAL.Update(model);
        Assert.Equal("دبیرخانه شعبه دو", Sql("SELECT DabirName FROM Settings WHERE GSettingsID = @GSettingsID", new { model.GSettingsID }));

        SettingsDAL.Delete(model.GSettingsID);
        Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Settings WHERE GSettingsID = @GSettingsID", new { model.GSettingsID })));
    }

    [Fact]
    public void UsersCustomForms_AreReplacedByInsertAll()
    {
        Guid user = Guid.NewGuid(), form = Guid.NewGuid();
        Sql(InsertForm, new { form, table = "UDT_Test" });
        SecCustomFormToUserModel row = new SecCustomFormToUserModel { GFormID = form, GUserID = user, CreatedBy = "admin", CreatedDate = "1405/01/01", LastUpdatedBy = "admin", LastUpdatedDate = "1405/01/01" };

        SecCustomFormToUserDAL.InsertAll(user, new List<SecCustomFormToUserModel> { row, }, null, null, "");
        SecCustomFormToUserDAL.InsertAll(user, SecCustomFormToUserDAL.SelectAll(user, null, null, ""), null, null, "");
        Assert.Equal("فرم آزمایشی", SecCustomFormToUserDAL.SelectAll(user, null, null, "").Single().FormName);

        SecCustomFormToUserDAL.InsertAll(user, new List<SecCustomFormToUserModel>(), null, null, "");
        Assert.Empty(SecCustomFormToUserDAL.SelectAll(user, null, null, ""));
    }

    const string InsertForm = "INSERT INTO SecCustomForms (GFormID, FormName, FormCode, FormDescription, TableName, CreatedBy, CreatedDate, LastUpdatedBy, LastUpdatedDate) VALUES (@form, N'فرم آزمایشی', '1', N'شرح', @table, 'admin', '1405/01/01', 'admin', '1405/01/01')";

    [Fact]
    public void CustomForm_FieldsAddColumns_AndValuesAreSavedAndLoaded()
    {
        Guid form = Guid.NewGuid();
        string table = "UDT_" + form.ToString("N");
        Sql("CREATE TABLE " + table + " (GTableID uniqueidentifier NOT NULL PRIMARY KEY)");
        Sql(InsertForm, new { form, table });
        SecCustomFormsModel model = new SecCustomFormsModel { GFormID = form };
        SecCustomFormsDetailModel name = new SecCustomFormsDetailModel { GFormID = form, FieldName = "Title", FieldCaption = "عنوان", FieldTypeCode = 1, FieldSize = 50, FieldOrder = 1 };
        SecCustomFormsDAL.CreateField(name, model, "Insert", 0, 50);
        SecCustomFormsDAL.CreateField(new SecCustomFormsDetailModel { GFormID = form, FieldName = "Done", FieldTypeCode = 9, FieldOrder = 2 }, model, "Insert", 0, 0);
        Assert.Contains("column names in each table must be unique", Assert.ThrowsAny<Exception>(() => SecCustomFormsDAL.CreateField(name, model, "Insert", 0, 50)).Message.ToLower());

        model.ListDetail = SecCustomFormsDetailDAL.SelectAll(form, Guid.Empty, null, null, "");
        Assert.Equal(new[] { "Title", "Done" }, model.ListDetail.Select(d => d.FieldName));
        Assert.Equal("چک باکسی", model.ListDetail[1].FieldTypeName);
        Guid record = new SecCustomValueBLL().Insert(model, new List<SecCustomValueModel>
        {
            new SecCustomValueModel { FieldName = "Title", FieldTypeCode = 1, FieldValue = "درخواست" },
            new SecCustomValueModel { FieldName = "Done", FieldTypeCode = 9, FieldValue = "False" },
        }, "");
        new SecCustomValueBLL().Update(record, model, new List<SecCustomValueModel>
        {
            new SecCustomValueModel { FieldName = "Title", FieldTypeCode = 1, FieldValue = "ثابت", Status = 0 },
            new SecCustomValueModel { FieldName = "Done", FieldTypeCode = 9, FieldValue = "True", Status = 1 },
        }, "");

        List<SecCustomValueModel> values = SecCustomValueDAL.Select(record, model, null, null, "");
        Assert.Equal("درخواست", values.Single(v => v.FieldName == "Title").FieldValue);
        Assert.True(bool.Parse(values.Single(v => v.FieldName == "Done").FieldValue));
        using (IDataReader dr = SecCustomFormsDAL.GetProcessFile(form, null, null, ""))
            Assert.True(dr.Read() && dr["ProcessFile"] == DBNull.Value && (string)dr["TableName"] == table);
        DataSet ds;
        SqlHelper.FillData("SELECT Title FROM " + table, out ds);
        Assert.Equal("درخواست", ds.Tables[0].Rows[0][0]);
    }

    [Fact]
    public void CustomFormLists_FillDropDowns_SearchLists_AndDependentFields()
    {
        Guid fixedList = Guid.NewGuid(), item = Guid.NewGuid(), lov = Guid.NewGuid();
        Sql("INSERT INTO SecCustomFormsListMaster (GSecCustomFormsListMasterID, ListName, ListKind) VALUES (@fixedList, N'وضعیت', 1); INSERT INTO SecCustomFormsList (GListID, GSecCustomFormsListMasterID, ListValue, ListDisplay) VALUES (@item, @fixedList, '1', N'باز')", new { fixedList, item });
        Sql("INSERT INTO SecCustomFormsListMaster (GSecCustomFormsListMasterID, ListName, ListKind, LovTableName, LovFieldValue, LovFieldDisplay) VALUES (@lov, N'پرسنل', 2, 'tblEmploy', 'GempID', 'empFamily')", new { lov });

        Assert.Equal("باز", SecCustomFormsListDAL.SelectAll(fixedList, null, null, "").Single().ListDisplay);
        SecCustomFormsListMasterModel master = SecCustomFormsListMasterDAL.Select(lov, null, null, "");
        Assert.Equal(2, master.ListKind);
        Assert.Contains(SecCustomFormsListMasterDAL.SelectAll(), m => m.GSecCustomFormsListMasterID == fixedList);
        Assert.Contains(LovDAL.SelectAll(new SecCustomFormsDetailModel { GSecCustomFormsListMasterID = lov }), l => l.GLovID == ManagerEmploy && l.LovTitle == "عامل");
        Assert.Equal("مدیر", LovDAL.SelectValueDepend(master.LovTableName, "empName", master.LovFieldValue, ManagerEmploy, null, null, ""));
        Assert.Equal("عامل", Secretariat.CustomForm.Helper.RunQuery("SELECT empFamily FROM tblEmploy WHERE empCode = '2'"));
        Assert.Equal("متن يک سطري", SecCustomFieldTypeDAL.Select(1).FieldTypeName);
    }

    [Fact]
    public void MessageGroup_ListsItsMembers_AndOneIsTakenOut()
    {
        Guid admin = UserDAL.Select("admin").GUserID, group = Guid.NewGuid();
        Sql("INSERT INTO MessageGroupMaster (GMessageGroupID, MessageGroupTitle, GUserID) VALUES (@group, N'مدیران', @admin); INSERT INTO MessageGroupDetail (GMessageGroupDetailID, GMessageGroupID, GUserID) VALUES (NEWID(), @group, @admin)", new { group, admin });

        Assert.Contains(MessageGroupMasterDAL.SelectAll(admin, null, null, ""), g => g.GMessageGroupID == group);
        Assert.Equal(admin, UserDAL.SelectMemberOfGroup(group, null, null, "").Single().GUserID);
        Assert.Contains(UserDAL.SelectAllUserActive(), u => u.GUserID == admin);
        new MessageGroupDetailBLL().deleteOneRecord(new MessageGroupDetailModel { GMessageGroupID = group, GUserID = admin }, "");
        Assert.Empty(UserDAL.SelectMemberOfGroup(group, null, null, ""));
    }

    [Fact]
    public void GridLayout_IsSavedOncePerColumn_AndTheDefaultTemplateFound()
    {
        Guid template = Guid.NewGuid(), user = Guid.NewGuid();
        ArgessAccBusiness.FormsPropertiesBLL bll = new ArgessAccBusiness.FormsPropertiesBLL();
        ArgessAccModel.FormGridExPropertiesModel column = new ArgessAccModel.FormGridExPropertiesModel { TemplateID = template, GridExName = "grdErjeh", ColumnName = "ErjahDesc", ColumnText = "شرح", ColumnWidth = 100, ColumnVisible = true };
        bll.Insert_UpdateGridEx(new List<ArgessAccModel.FormGridExPropertiesModel> { column }, user, "");
        column.ColumnWidth = 250;
        bll.Insert_UpdateGridEx(new List<ArgessAccModel.FormGridExPropertiesModel> { column }, user, "");
        Assert.Equal(250, bll.SelectGridExProperties(template, "").Single().ColumnWidth);

        Assert.Null(bll.SelectDefualtTemplate("Secretariat", "FormErjah", user, ""));
        Sql("INSERT INTO FormPropertyTemplates (TemplateID, TemplateName, NameSpaceName, FormName, GuCode, IsDefault) VALUES (@template, N'پیش فرض', 'Secretariat', 'FormErjah', @user, 1)", new { template, user });
        Assert.Equal(template, bll.SelectDefualtTemplate("Secretariat", "FormErjah", user, "").TemplateID);
    }

    [Fact]
    public void AuditHelper_CreatesItsTable_LogsAndReadsBack_AndCleansUp()
    {
        AuditHelper.EnsureAuditTableExists();
        AuditHelper.EnsureAuditTableExists();
        string table = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);

        using (SqlConnection con = new SqlConnection(CGlobalValue.sqlconectionString))
        {
            con.Open();
            SqlTransaction tran = con.BeginTransaction();
            AuditHelper.Log("UPDATE", table, "1", new { A = 1 }, new { A = 2 }, "با تراکنش", "admin", con, tran, "");
            tran.Commit();
        }
        AuditHelper.Log("DELETE", table, "2", new { A = 2 }, null, "بدون تراکنش", "admin");
        DataTable logs = null;
        for (int i = 0; i < 50 && (logs == null || logs.Rows.Count < 2); i++, Thread.Sleep(100))
            logs = AuditHelper.GetAuditLogs(DateTime.Today, DateTime.Today, "admin", null, table);

        Assert.Equal(2, logs.Rows.Count);
        Assert.Single(AuditHelper.GetAuditLogs(null, null, null, "UPDATE", table).Rows);
        DataRow row = AuditHelper.GetAuditDetail(Convert.ToInt32(logs.Select("ActionType = 'UPDATE'")[0]["AuditID"]));
        Assert.Equal("{\"A\":2}", row["NewData"]);
        Assert.True(AuditHelper.CleanupOldLogs(0) >= 2);
        Assert.Empty(AuditHelper.GetAuditLogs(tableName: table).Rows);
    }

    [Fact]
    public void RepGenReportsToUser_IsInsertedOnce_ListedWithTheUsersName_AndDeleted()
    {
        Guid report = Guid.NewGuid(), group = Guid.NewGuid();
        Sql("INSERT INTO RepGenGroup (GRepGenGroupID, RepGenGroupName) VALUES (@group, N'گزارش ها'); INSERT INTO RepGenReports (GRepGenReportsId, ReportName, GRepGenGroupID) VALUES (@report, N'نامه ها', @group)", new { group, report });
        UserModel admin = UserDAL.Select("admin");
        RepGenReportsToUserModel link = new RepGenReportsToUserModel { GRepGenReportsId = report, GuCode = admin.GUserID };
        RepGenReportsToUserDAL.Insert(link);
        RepGenReportsToUserDAL.Insert(link);

        Assert.Equal(admin.FullName, RepGenReportsToUserDAL.SelectByRepGenReportsID(report).Single().uTitle);
        RepGenReportsToUserDAL.Delete(link);
        Assert.Empty(RepGenReportsToUserDAL.SelectByRepGenReportsID(report));
    }
}
