/*
 * Dialog that inserts, updates, deletes or shows one subject in a tree of subjects, where a
 * child's code is its parent's code plus one three-digit segment. A constructor records the mode,
 * the current subject and the parent subject, then calls InitForm. InitForm fills the fields for
 * that mode, writes a heading from the parent code's segments and re-stacks the controls. On OK,
 * btnOk_Click rebuilds the full code from the shown prefix and the entered segment, checks for
 * children, letter use and valid input, then saves through SubjectBLL or deletes through
 * SubjectDAL and closes with DialogResult.OK. Callers read the saved subject back through Subject.
 */
#region

using DPA.CommonLibrary;
using SecretariatBLL;
using SecretariatDAL;
using SecretariatModel;
using System;

#endregion

namespace Secretariat
{
    public class frmSubject : frmBase
    {
        private FormMode m_ShowFormMode;
        /// <summary>
        /// Subject whose code SplitSubject turns into the heading; when it is null, no heading
        /// lines are written.
        /// </summary>
        private SubjectModel m_ParentSubject;
        private SubjectModel m_CurrentSubject;
        /// <summary>
        /// Holds the subject built by the last successful insert or update. It stays null after a
        /// delete, a cancel or a failed check.
        /// </summary>
        private SubjectModel m_Subject;
        public SubjectModel Subject
        {
            get
            {
                return m_Subject;
            }
        }
        System.ComponentModel.IContainer components = null;

        //##############################################################################################
        public frmSubject()
        {
            InitializeComponent();
        }
        //##############################################################################################
        /// <summary>
        /// ایجاد موضوع جدید یا حذف و ویرایش فرم
        /// </summary>
        /// <param name="mode">حالت فرم
        /// مانند درج.حذف.ویرایش و غیره</param>
        /// <param name="subject">
        /// موضوع مورد استفاده
        /// </param>
        public frmSubject(FormMode mode, SubjectModel subject)
        {
            InitializeComponent();
            try
            {
                m_CurrentSubject = subject;
                // In insert mode the given subject is the one to add under, so it serves as both
                // the current subject and the parent.
                if (mode == FormMode.Insert)
                {
                    m_ParentSubject = subject;
                }
                m_ShowFormMode = mode;
                InitForm();
            }
            finally
            {
            }
        }
        //----------------------------------------------------------------------------------------------
        /// <summary>
        /// مقدار دهی اولیه فرم
        /// </summary>
        /// <param name="mode"> حالت فرم مانند درج.حذف.ویرایش و غیره</param>
        /// <param name="Subject">
        /// موضوع فعلی
        /// </param>
        /// <param name="ParentSubject">
        ///  موضوع پدر
        /// </param>
        public frmSubject(FormMode mode, SubjectModel Subject, SubjectModel ParentSubject)
        {
            InitializeComponent();
            try
            {
                m_CurrentSubject = Subject;
                m_ParentSubject = ParentSubject;
                m_ShowFormMode = mode;
                InitForm();
            }
            finally
            {
            }
        }
        //####################################################################################
        private void InitForm()
        {
            // Delete and View first load the current subject through UpdateInitForm, and only then
            // lock the fields.
            switch (m_ShowFormMode)
            {
                case FormMode.Insert:
                    InsertInitForm(); break;
                case FormMode.Update:
                    UpdateInitForm(); break;
                case FormMode.Delete:
                    UpdateInitForm();
                    DeleteInitForm();
                    break;
                case FormMode.View:
                    UpdateInitForm();
                    ViewInitForm();
                    break;
            }
            // Runs after the mode set-up and before the layout below, because it appends lines to
            // the auto-sized heading and the rows under it are placed from the heading's resulting
            // height.
            SplitSubject(m_ParentSubject);
            // Right-aligns the heading with a 10-pixel margin. It then puts the code row 25 pixels
            // below the heading and the name row 5 below that, and sizes the group, the button
            // group 10 below it and the form to fit.
            lblTitr.Left = groupBox1.Width - lblTitr.Width - 10;
            lblCode.Top = txtkCode.Top = lblTitr.Top + lblTitr.Height + 25;
            lblName.Top = txtkName.Top = txtkCode.Top + txtkCode.Height + 5;
            lblParentCode.Top = txtkCode.Top;
            groupBox1.Height = lblName.Top + lblName.Height + 20;
            groupBox2.Top = groupBox1.Top + groupBox1.Height + 10;
            Height = groupBox2.Top + groupBox2.Height + 50;

        }
        //##################################################################################################################
        /// <summary>
        /// مقدار دهی فرم در هنگام درج 
        /// </summary>
        private void InsertInitForm()
        {
            if (m_CurrentSubject != null)
            {
                // The prefix label holds the full code that btnOk_Click appends the new segment
                // to.
                lblParentCode.Text = m_CurrentSubject.sCode;
            }
        }
        
        //###########################################################################################################
        private void SplitSubject(SubjectModel item)
        {
            // Adds one heading line per complete three-character segment of item's code, up to
            // six. Each line shows the segment's numeric value and the name found for the code up
            // to that segment; for example, 001002 gives 1 with the name for 001, then 2 with the
            // name for 001002. A null item leaves the length at zero, so the loop stops at once
            // and item is never read.
            try
            {
                int Length = 0;
                if (item != null)
                {
                    Length = item.sCode.Length;
                }
                int j = 0;
                for (int i = 0; i <= 5; i++)
                {
                    if (3 + 3 * i <= Length)
                    {

                        // Parsing as a number drops leading zeros, so 007 is shown as 7.
                        lblTitr.Text += double.Parse(item.sCode.Substring(j, 3)).ToString() + " * " + SubjectDAL.SelectNameByCode(item.sCode.Substring(0, j + 3)) + "\r\n";
                    }
                    else
                    {
                        // Reached at the first missing segment, so the entry box keeps taking
                        // exactly one three-digit segment.
                        txtkCode.MaxLength = 3;
                        break;
                    }
                    j += 3;

                }
            }
            finally
            { }
        }

        /// <summary>
        /// این متود مقداردهی فرم در موقع بروز رسانی را انجام می دهد
        /// </summary>
        private void UpdateInitForm()
        {
            // Takes the last three characters of the current code (MaxLength is still the
            // designer's 3 here) and parses them to drop leading zeros, so 001007 shows as 7. The
            // code must be numeric and at least three characters long.
            txtkCode.Text =(int.Parse(m_CurrentSubject.sCode.Substring(m_CurrentSubject.sCode.Length-txtkCode.MaxLength))).ToString();
            
            txtkName.Text = m_CurrentSubject.sName;
            if (m_ParentSubject != null)
            {
                lblParentCode.Text = m_ParentSubject.sCode;
            }
        }
        /// <summary>
        /// این متود مقداردهی فرم در موقع حذف را انجام می دهد
        /// </summary>
        private void DeleteInitForm()
        {
            // The fields stay loaded but read-only, and the relabelled button makes btnOk_Click
            // delete instead of save.
            btnOk.Text = "حذف";
            txtkCode.Enabled = false;
            txtkName.Enabled = false;
        }
        /// <summary>
        /// مقدار دهی فرم در هنگام مشاهده 
        /// </summary>
        private void ViewInitForm()
        {
            // With the button hidden, view mode can never reach btnOk_Click.
            btnOk.Visible = false;
            txtkCode.Enabled = false;
            txtkName.Enabled = false;
        }
        //############################################################################################
        /// <summary>
        /// این متود موضوع را ذخیره می کند
        /// </summary>
        /// <param name="item">
        /// موضوع جاری
        /// </param>
        private void Save(SubjectModel item)
        {
            // Only insert and update write here; delete is handled directly in btnOk_Click, and
            // view never calls this method.
            SubjectBLL subjectBLL = new SubjectBLL();
            try
            {
                switch (m_ShowFormMode)
                {
                    case FormMode.Insert:
                       // Insert returns the new id, which is stored on item so the caller sees it
                       // through Subject.
                       item.GsID =  subjectBLL.Insert(item, "");
                        break;
                    case FormMode.Update:
                        subjectBLL.Update(item, "");

                        break;
                    case FormMode.Delete:
                        break;
                    case FormMode.View:
                        break;

                }
            }
            finally
            {

            }
        }
        //########################################################################
        /// <summary>
        /// اعتبار سنجی داده های ورودی
        /// </summary>
        /// <param name="item">
        /// آیتم مورد نظر
        /// </param>
        private bool IsInputDataValid(SubjectModel item)
        {

            // Empty code and empty name are rejected before the duplicate check, which queries the
            // data layer with the full code already set on item.
            if (txtkCode.Text.Trim() == string.Empty)
            {
                FMessageBox.Show("کد را وارد کنید", "خطاي ورود اطلاعات", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            else if (txtkName.Text.Trim() == string.Empty)
            {
                FMessageBox.Show("عنوان وارد شده نامعتبر است", "خطاي ورود اطلاعات", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            if (SubjectDAL.IsDuplicate(item, null, null, ""))
            {
                FMessageBox.Show("کد وارد شده تکراری است", "خطاي ورود اطلاعات", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        //###################################################################
        private void btnOk_Click(object sender, EventArgs e)
        {
            SubjectModel item = new SubjectModel();
            // The full code is the parent prefix plus the padded segment; for example, 001 plus
            // 007 gives 001007.
            item.sCode = lblParentCode.Text.Trim() + txtkCode.Text.Trim();
            item.sName = txtkName.Text;
            switch (m_ShowFormMode)
            {
                case FormMode.Insert:
                    if (m_ParentSubject == null)
                    {
                        // No parent means a root subject, marked by an empty GUID.
                        item.GsParentID = Guid.Empty;
                    }
                    else
                    {
                        item.GsParentID = m_ParentSubject.GsID;
                    }
                    if (IsInputDataValid(item))
                    {
                        Save(item);
                        m_Subject = item;
                        // Setting DialogResult closes the modal dialog and tells the caller to
                        // read Subject.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    break;
                case FormMode.Update:
                    item.GsID = m_CurrentSubject.GsID;
                    // A subject that has children, or that is used by a letter, is not edited.
                    if (SubjectDAL.HasChild(item.GsID, null, null, ""))
                        FMessageBox.Show("این موضوع دارای فرزند میباشد", "اطلاع", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else if (SubjectDAL.UseLetter(item.GsID, null, null, ""))
                        FMessageBox.Show("از این موضوع استفاده شده و  قابل ویرایش نمیباشد", "اطلاع", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    else
                    {
                        // Update keeps the original parent, so only the last code segment and the
                        // name can change.
                        item.GsParentID = m_CurrentSubject.GsParentID;
                        if (IsInputDataValid(item))
                        {
                            Save(item);
                            m_Subject = item;
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                    }
                    break;
                case FormMode.Delete:
                     
                        // Delete runs the same child and letter-use checks, then skips input
                        // validation and Save and removes the subject directly through SubjectDAL.
                        item.GsID = m_CurrentSubject.GsID;
                        if (SubjectDAL.HasChild(item.GsID, null, null, ""))
                        {
                            FMessageBox.Show("این موضوع دارای فرزند میباشد", "اطلاع", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                        else if (SubjectDAL.UseLetter(item.GsID, null, null, ""))
                        {
                            FMessageBox.Show("از این موضوع استفاده شده و  قابل حذف نمیباشد", "اطلاع", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                        else
                        {
                            SubjectDAL.Delete(item.GsID, null, null, "");
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                        
                    
                    break;
                default:
                    break;
            }

        }

        //###################################################################

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing here leaves DialogResult unset to OK, so callers treat it as no change and
            // Subject stays null.
            Close();
        }

        #region Dispose قسمت 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose and not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code


        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblParentCode;
        private System.Windows.Forms.Label lblTitr;

        private System.Windows.Forms.TextBox txtkName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtkCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Button btnOk;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox2;
        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSubject));
            groupBox1 = new System.Windows.Forms.GroupBox();
            lblParentCode = new System.Windows.Forms.Label();
            lblTitr = new System.Windows.Forms.Label();
            txtkName = new System.Windows.Forms.TextBox();
            lblName = new System.Windows.Forms.Label();
            txtkCode = new System.Windows.Forms.TextBox();
            lblCode = new System.Windows.Forms.Label();
            groupBox2 = new System.Windows.Forms.GroupBox();
            btnCancel = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(lblParentCode);
            groupBox1.Controls.Add(lblTitr);
            groupBox1.Controls.Add(txtkName);
            groupBox1.Controls.Add(lblName);
            groupBox1.Controls.Add(txtkCode);
            groupBox1.Controls.Add(lblCode);
            groupBox1.Location = new System.Drawing.Point(17, 11);
            groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            groupBox1.Size = new System.Drawing.Size(471, 126);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            // 
            // lblParentCode
            // 
            lblParentCode.Location = new System.Drawing.Point(163, 40);
            lblParentCode.Name = "lblParentCode";
            lblParentCode.Size = new System.Drawing.Size(87, 20);
            lblParentCode.TabIndex = 15;
            lblParentCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitr
            // 
            lblTitr.AutoSize = true;
            lblTitr.Location = new System.Drawing.Point(10, 17);
            lblTitr.Name = "lblTitr";
            lblTitr.Size = new System.Drawing.Size(0, 16);
            lblTitr.TabIndex = 14;
            // 
            // txtkName
            // 
            txtkName.Location = new System.Drawing.Point(10, 79);
            txtkName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtkName.Name = "txtkName";
            txtkName.Size = new System.Drawing.Size(360, 23);
            txtkName.TabIndex = 3;
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(376, 82);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(88, 16);
            lblName.TabIndex = 2;
            lblName.Text = "عنوان موضوع*";
            // 
            // txtkCode
            // 
            txtkCode.Location = new System.Drawing.Point(254, 39);
            txtkCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtkCode.MaxLength = 3;
            txtkCode.Name = "txtkCode";
            txtkCode.Size = new System.Drawing.Size(116, 23);
            txtkCode.TabIndex = 1;
            txtkCode.Leave += txtkCode_Leave;
            // 
            // lblCode
            // 
            lblCode.AutoSize = true;
            lblCode.Location = new System.Drawing.Point(376, 42);
            lblCode.Name = "lblCode";
            lblCode.Size = new System.Drawing.Size(74, 16);
            lblCode.TabIndex = 0;
            lblCode.Text = "کد موضوع *";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(btnCancel);
            groupBox2.Controls.Add(btnOk);
            groupBox2.Location = new System.Drawing.Point(17, 144);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(471, 65);
            groupBox2.TabIndex = 4;
            groupBox2.TabStop = false;
            // 
            // btnCancel
            // 
            btnCancel.Image = (System.Drawing.Image)resources.GetObject("btnCancel.Image");
            btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCancel.Location = new System.Drawing.Point(286, 22);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(83, 31);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "انصراف";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOk
            // 
            btnOk.Image = (System.Drawing.Image)resources.GetObject("btnOk.Image");
            btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnOk.Location = new System.Drawing.Point(375, 22);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(83, 31);
            btnOk.TabIndex = 0;
            btnOk.Text = "ذخیره";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // frmSubject
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            ClientSize = new System.Drawing.Size(504, 220);
            Controls.Add(groupBox1);
            Controls.Add(groupBox2);
            Name = "frmSubject";
            Text = "ایجاد موضوع";

            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            ResumeLayout(false);
        }
        private void txtkCode_Leave(object sender, EventArgs e)
        {
            // Pads the entry to three digits, so 7 becomes 007. An all-zero segment, which
            // includes an empty or 0 entry, is cleared so that IsInputDataValid rejects it as
            // empty.
            txtkCode.Text = txtkCode.Text.PadLeft(3, '0');
            if (txtkCode.Text == "000")
                txtkCode.Text = "";
        }
    }
}
