/*
 * Lists, saves and deletes a user's named grid templates for one form, the user being GuCode and
 * the form NameSpaceName plus FormName. SaveTemplate writes the new id back into the model it is
 * given, and DeleteTemplate clears a template's saved columns before its own row.
 */
using System;
using System.Collections.Generic;
using ArgessAccModel;
using SecretariatDAL;

namespace ArgessAccBusiness
{
    /// <summary>The user's named grid templates of a form (FormPropertyTemplates), chosen in ArgessAccWin.FormGridTmpl.</summary>
    public partial class FormsPropertiesBLL
    {
        public List<FormPropertyTemplatesModel> SelectTemplates(string nameSpace, string formName, Guid GuCode)
        {
            // Only the id, name and flag are read, sorted by name for the picker.
            return Comon.Query<FormPropertyTemplatesModel>("SELECT TemplateID, TemplateName, IsDefault FROM FormPropertyTemplates WHERE NameSpaceName = @nameSpace AND FormName = @formName AND GuCode = @GuCode ORDER BY TemplateName",
                new { nameSpace, formName, GuCode });
        }

        /// <summary>Adds the template when TemplateID is empty (giving it an id), else renames it; a default one clears the others' flag.</summary>
        public void SaveTemplate(FormPropertyTemplatesModel t, string nameSpace, string formName, Guid GuCode)
        {
            // This runs before the write, so the flag set below survives; in the other order this
            // template would lose its own default.
            if (t.IsDefault)
                Comon.Execute("UPDATE FormPropertyTemplates SET IsDefault = 0 WHERE NameSpaceName = @nameSpace AND FormName = @formName AND GuCode = @GuCode", new { nameSpace, formName, GuCode });
            bool isNew = t.TemplateID == Guid.Empty;
            // The id lands on t, so the caller can read it once this returns.
            if (isNew) t.TemplateID = Guid.NewGuid();
            Comon.Execute(isNew
                ? "INSERT INTO FormPropertyTemplates (TemplateID, TemplateName, NameSpaceName, FormName, GuCode, IsDefault) VALUES (@TemplateID, @TemplateName, @nameSpace, @formName, @GuCode, @IsDefault)"
                : "UPDATE FormPropertyTemplates SET TemplateName = @TemplateName, IsDefault = @IsDefault WHERE TemplateID = @TemplateID",
                new { t.TemplateID, t.TemplateName, t.IsDefault, nameSpace, formName, GuCode });
        }

        public void DeleteTemplate(Guid TemplateID)
        {
            // Column rows go first, so none are left under an id that no longer exists.
            Comon.Execute("DELETE FROM FormGridExProperties WHERE TemplateID = @TemplateID", new { TemplateID });
            Comon.Execute("DELETE FROM FormPropertyTemplates WHERE TemplateID = @TemplateID", new { TemplateID });
        }
    }
}
