/*
 * Loads the user's templates for a form into templateBS, which feeds the read-only grid. Moving
 * the current row copies its name and default flag into the editors. OK saves a template by name
 * and exposes its id through TemplateID, and Delete removes the current template and reloads the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ArgessAccBusiness;
using ArgessAccModel;
using DPA.CommonLibrary;

namespace ArgessAccWin
{
    /// <summary>Chooses (or names a new) grid template of a form; on OK TemplateID is the one frmBase saves the grid layout under.</summary>
    public partial class FormGridTmpl : Form
    {
        private readonly string m_NameSpace;
        private readonly string m_FormName;
        /// <summary>
        /// Stays Guid.Empty unless OK saved a template.
        /// </summary>
        public Guid TemplateID { get; set; }

        public FormGridTmpl(string nameSpace, string formName)
        {
            InitializeComponent();
            m_NameSpace = nameSpace;
            m_FormName = formName;
        }

        private void FormGridTmpl_Load(object sender, EventArgs e)
        {
            templateBS.DataSource = new FormsPropertiesBLL().SelectTemplates(m_NameSpace, m_FormName, AHelper.GuCode);
        }

        private void templateBS_CurrentChanged(object sender, EventArgs e)
        {
            FormPropertyTemplatesModel t = templateBS.Current as FormPropertyTemplatesModel;
            // Null when the list is empty.
            if (t == null) return;
            txtTemplateName.Text = t.TemplateName;
            chkIsDefault.Checked = t.IsDefault;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txtTemplateName.Text.Trim();
            // The name is trimmed first, so blank or spaces-only input is refused.
            if (name == "")
            {
                FMessageBox.Show("نام قالب را وارد کنید", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A name already in the list overwrites that template; another name makes a new one.
            FormPropertyTemplatesModel t = ((List<FormPropertyTemplatesModel>)templateBS.DataSource).Find(p => p.TemplateName == name)
                ?? new FormPropertyTemplatesModel { TemplateName = name };
            // The checkbox decides the flag. A name with no match gives a model with an empty
            // TemplateID, which SaveTemplate inserts.
            t.IsDefault = chkIsDefault.Checked;
            new FormsPropertiesBLL().SaveTemplate(t, m_NameSpace, m_FormName, AHelper.GuCode);
            // Read after saving, since a new template gets its id inside SaveTemplate.
            TemplateID = t.TemplateID;
            DialogResult = DialogResult.OK;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            FormPropertyTemplatesModel t = templateBS.Current as FormPropertyTemplatesModel;
            if (t == null || FMessageBox.Show("آیا قالب «" + t.TemplateName + "» حذف شود؟", "حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            new FormsPropertiesBLL().DeleteTemplate(t.TemplateID);
            // Reloading drops the deleted row from the grid.
            FormGridTmpl_Load(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
