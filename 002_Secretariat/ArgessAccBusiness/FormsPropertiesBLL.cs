/*
 * Stores and reads grid column layouts one row per column in FormGridExProperties, and finds a
 * user's default template for a form. Each save replaces a column's earlier row by a delete
 * followed by an insert. Rows saved with TemplateID Guid.Empty belong to a user, form and grid
 * rather than to a template.
 */
using System;
using System.Collections.Generic;
using ArgessAccModel;
using SecretariatDAL;

namespace ArgessAccBusiness
{
    /// <summary>Saved grid column layouts: per template (TemplateID), or per user, form and grid when there is no template.</summary>
    public partial class FormsPropertiesBLL
    {
        public void Insert_UpdateGridEx(List<FormGridExPropertiesModel> list, Guid GuCode, string DatabaseName)
        {
            foreach (FormGridExPropertiesModel m in list)
            {
                // Null names become "" because SQL '=' never matches NULL, so a later delete would
                // miss the row.
                object args = new { m.TemplateID, NameSpaceName = m.NameSpaceName ?? "", FormName = m.FormName ?? "", m.GridExName, m.ColumnName, m.ColumnText, m.ColumnWidth, m.ColumnVisible, m.ColumnPosition, GuCode };
                // Under a template, only grid and column pick the row to replace, whoever saves
                // it; without a template, user and form must match too.
                Comon.Execute(m.TemplateID != Guid.Empty
                    ? "DELETE FROM FormGridExProperties WHERE TemplateID = @TemplateID AND GridExName = @GridExName AND ColumnName = @ColumnName"
                    : "DELETE FROM FormGridExProperties WHERE TemplateID = @TemplateID AND GuCode = @GuCode AND NameSpaceName = @NameSpaceName AND FormName = @FormName AND GridExName = @GridExName AND ColumnName = @ColumnName",
                    args, null, null, DatabaseName);
                Comon.Execute(@"INSERT INTO FormGridExProperties (TemplateID, GuCode, NameSpaceName, FormName, GridExName, ColumnName, ColumnText, ColumnWidth, ColumnVisible, ColumnPosition)
VALUES (@TemplateID, @GuCode, @NameSpaceName, @FormName, @GridExName, @ColumnName, @ColumnText, @ColumnWidth, @ColumnVisible, @ColumnPosition)", args, null, null, DatabaseName);
            }
        }

        public List<FormGridExPropertiesModel> SelectGridExProperties(Guid TemplateID, string DatabaseName)
        {
            // Guid.Empty matches every row saved without a template, for any user or form.
            return Comon.Query<FormGridExPropertiesModel>("SELECT * FROM FormGridExProperties WHERE TemplateID = @TemplateID", new { TemplateID }, null, null, DatabaseName);
        }

        /// <summary>The user's default template for the form, or null.</summary>
        public FormPropertyTemplatesModel SelectDefualtTemplate(string nameSpace, string formName, Guid GuCode, string DatabaseName)
        {
            // Only id and name are read, so IsDefault on the result stays false; TOP 1 picks one
            // row if several are flagged.
            return Comon.First<FormPropertyTemplatesModel>("SELECT TOP 1 TemplateID, TemplateName FROM FormPropertyTemplates WHERE NameSpaceName = @nameSpace AND FormName = @formName AND GuCode = @GuCode AND IsDefault = 1",
                new { nameSpace, formName, GuCode }, null, null, DatabaseName);
        }
    }
}
