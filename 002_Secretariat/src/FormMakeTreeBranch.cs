/*
 * A modal dialog that inserts, renames or deletes a single MainPageModel tree branch through
 * MainPageDAL, depending on the FormMode given to its constructor. The constructor stores the mode
 * and the current and parent pages, then InitForm fills or locks the controls for that mode and
 * resizes the layout. On OK, btnOk_Click builds a new MainPageModel from the text box and the
 * stored pages, validates it for insert and update, and persists it. It then sets DialogResult to
 * OK, which closes the dialog. After that the caller reads the saved record through MainPage.
 */
using System;
using System.Windows.Forms;
using SecretariatDAL;
using SecretariatModel;
using DORSANEX.CommonLibrary;

namespace Secretariat
{
    public class FormMakeTreeBranch : frmBase
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Chosen once in a constructor and read twice: by InitForm for control setup and by
        /// btnOk_Click for which DAL call runs.
        /// </summary>
        FormMode m_ShowFormMode;//mode of from(Insert-Update-Delete)
        /// <summary>
        /// m_CurrentMainPage is the record being edited or deleted; m_ParentMainPage is where a new
        /// branch is attached, and null means a root branch with parent Guid.Empty; m_MainPage
        /// holds the result returned by MainPage.
        /// </summary>
        MainPageModel m_ParentMainPage, m_CurrentMainPage, m_MainPage;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtkName;
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// Stays null after a delete or a cancel, because m_MainPage is assigned only in the insert
        /// and update branches.
        /// </summary>
        public MainPageModel MainPage
        {
            get { return m_MainPage; }
        }
        /// <summary>
        /// Skips InitForm, so no mode-specific setup or layout resizing happens.
        /// </summary>
        public FormMakeTreeBranch()
        {
            InitializeComponent();
        }
        /// <summary>
        /// In Insert mode the given page becomes the parent of the new branch. Other modes store no
        /// parent, which Update does not need because it copies GParentID from m_CurrentMainPage.
        /// </summary>
        public FormMakeTreeBranch(FormMode mode, MainPageModel MainPage)
        {
            InitializeComponent();
            try
            {
                m_CurrentMainPage = MainPage;
                if (mode == FormMode.Insert)
                {
                    m_ParentMainPage = MainPage;
                }
                m_ShowFormMode = mode;
                InitForm();
            }
            finally
            {
            }
        }

        /// <summary>
        /// Takes an explicit parent for any mode; passing a null parent in Insert mode creates a
        /// root branch.
        /// </summary>
        public FormMakeTreeBranch(FormMode mode, MainPageModel MainPage, MainPageModel ParentMainPage)
        {
            InitializeComponent();
            try
            {
                m_CurrentMainPage = MainPage;
                m_ParentMainPage = ParentMainPage;
                m_ShowFormMode = mode;
                InitForm();
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delete reuses UpdateInitForm so that the current title is shown before it is locked. The
        /// layout then follows the label: with the designer sizes, 27 + 16 + 20 gives groupBox1 a
        /// height of 63, groupBox2 a top of 13 + 63 + 10 = 86, and the form a height of 86 + 56 +
        /// 50 = 192.
        /// </summary>
        private void InitForm()
        {
            switch (m_ShowFormMode)
            {
                case FormMode.Insert:
                    InsertInitForm();
                    break;
                case FormMode.Update:
                    UpdateInitForm();
                    break;
                case FormMode.Delete:
                    UpdateInitForm();
                    DeleteInitForm();
                    break;
            }
            groupBox1.Height = lblName.Top + lblName.Height + 20;
            groupBox2.Top = groupBox1.Top + groupBox1.Height + 10;
            this.Height = this.groupBox2.Top + this.groupBox2.Height + 50;
        }
        private void InsertInitForm()
        {

        }
        private void SplitMainPage(MainPageModel item)
        {
        }
        private void UpdateInitForm()
        {
            // Requires a non-null m_CurrentMainPage, so Update and Delete callers must pass the
            // record.
            txtkName.Text = m_CurrentMainPage.MainPageTitle;
        }
        private void DeleteInitForm()
        {
            // The OK button is relabelled and the title box is disabled, so a delete acts on the
            // shown record unchanged.
            btnOk.Text = "حذف";
            txtkName.Enabled = false;
        }
        /// <summary>
        /// Insert writes the GUID returned by MainPageDAL.Insert back into item, so callers see the
        /// new id through MainPage. Update sends only the id and the title. Delete does nothing
        /// here because btnOk_Click deletes directly.
        /// </summary>
        private void Save(MainPageModel item)
        {
            try
            {
                switch (m_ShowFormMode)
                {
                    case FormMode.Insert:
                        item.GMainPageID = MainPageDAL.Insert(item.GParentID, item.MainPageCode, item.MainPageTitle, item.GuCode, item.ItemKind);

                        break;
                    case FormMode.Update:
                        MainPageDAL.Update(item.GMainPageID, item.MainPageTitle);
                        break;
                    case FormMode.Delete:
                        break;
                }
            }
            finally
            {
            }
        }
        /// <summary>
        /// Checks the text box rather than item, and rejects whitespace-only titles. On failure it
        /// shows an error and returns false, and the dialog stays open for correction.
        /// </summary>
        private bool IsInputDataValid(MainPageModel item)
        {
            if (txtkName.Text.Trim() == string.Empty)
            {
                FMessageBox.Show("عنوان وارد شده نامعتبر است", "خطاي ورود اطلاعات", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The field is assigned only on success. New items always get ItemKind 2 and the
            // logged-in user as owner.
            MainPageModel page = new MainPageModel();
            // The code starts empty and only Insert replaces it with the parent's code; Update
            // never sends MainPageCode, so it has no effect there.
            page.MainPageCode = ""; page.MainPageTitle = txtkName.Text; page.ItemKind = 2;
            page.GuCode = CGlobalValue.User.GUserID;
            switch (m_ShowFormMode)
            {
                case FormMode.Insert:
                    if (m_ParentMainPage == null)
                    {
                        page.GParentID = Guid.Empty; page.MainPageCode = "";
                    }
                    else
                    {
                        page.GParentID = m_ParentMainPage.GMainPageID; page.MainPageCode = m_ParentMainPage.MainPageCode;
                    }
                    if (IsInputDataValid(page))
                    {
                        Save(page);
                        this.m_MainPage = page;
                        DialogResult = System.Windows.Forms.DialogResult.OK;

                    }
                    break;
                case FormMode.Update:
                    // The new model only carries the title, so the id and parent are copied from
                    // the record being edited.
                    page.GMainPageID = m_CurrentMainPage.GMainPageID; page.GParentID = m_CurrentMainPage.GParentID;
                    if (IsInputDataValid(page))
                    {
                        Save(page);
                        this.m_MainPage = page;
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    break;
                case FormMode.Delete:
                    try
                    {
                        // Delete skips validation and Save. An exception from MainPageDAL.Delete
                        // propagates out of the handler with DialogResult unset, so the dialog
                        // stays open.
                        page.GMainPageID = m_CurrentMainPage.GMainPageID;
                        MainPageDAL.Delete(page.GMainPageID);
                        DialogResult = System.Windows.Forms.DialogResult.OK;

                    }
                    finally
                    {
                    }
                    break;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // No DialogResult is set, so a modal caller receives Cancel and MainPage remains null.
            this.Close();
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the title group and the button group, and wires both buttons to their handlers;
        /// InitForm later recomputes the group positions and form height.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMakeTreeBranch));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtkName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnOk);
            this.groupBox2.Location = new System.Drawing.Point(8, 89);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(471, 56);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(286, 22);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 26);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(375, 22);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 26);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "ذخيره";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtkName);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Location = new System.Drawing.Point(10, 13);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(471, 69);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // txtkName
            // 
            this.txtkName.Location = new System.Drawing.Point(9, 24);
            this.txtkName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtkName.Name = "txtkName";
            this.txtkName.Size = new System.Drawing.Size(360, 23);
            this.txtkName.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(375, 27);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(84, 16);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "عنوان شاخه*";
            // 
            // FormMakeTreeBranch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 156);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormMakeTreeBranch";
            this.Text = "ايجاد شاخه جديد";
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
