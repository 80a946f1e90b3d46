namespace Secretariat
{
    partial class FormSheetRange
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSheetRange));
            Janus.Windows.GridEX.GridEXLayout grdDocument_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Chk13LetterEdited = new System.Windows.Forms.CheckBox();
            this.Chk2LetterVarede = new System.Windows.Forms.CheckBox();
            this.Chk1LetterSadere = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Chk12Setting = new System.Windows.Forms.CheckBox();
            this.Chk11Action = new System.Windows.Forms.CheckBox();
            this.Chk10Model = new System.Windows.Forms.CheckBox();
            this.Chk9Attach = new System.Windows.Forms.CheckBox();
            this.Chk8DefPerson = new System.Windows.Forms.CheckBox();
            this.Chk7SendRecieve = new System.Windows.Forms.CheckBox();
            this.Chk6Natayej = new System.Windows.Forms.CheckBox();
            this.Chk5Structure = new System.Windows.Forms.CheckBox();
            this.Chk3Subject = new System.Windows.Forms.CheckBox();
            this.Chk4Kelase = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.grdDocument = new Janus.Windows.GridEX.GridEX();
            this.btnDeleteForm = new System.Windows.Forms.Button();
            this.btnAddForm = new System.Windows.Forms.Button();
            this.SecCustomFormToUserBS = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecCustomFormToUserBS)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Chk13LetterEdited);
            this.groupBox1.Controls.Add(this.Chk2LetterVarede);
            this.groupBox1.Controls.Add(this.Chk1LetterSadere);
            this.groupBox1.Location = new System.Drawing.Point(12, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(810, 81);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ثبت نامه ها";
            // 
            // Chk13LetterEdited
            // 
            this.Chk13LetterEdited.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Chk13LetterEdited.AutoSize = true;
            this.Chk13LetterEdited.Location = new System.Drawing.Point(384, 37);
            this.Chk13LetterEdited.Name = "Chk13LetterEdited";
            this.Chk13LetterEdited.Size = new System.Drawing.Size(100, 20);
            this.Chk13LetterEdited.TabIndex = 2;
            this.Chk13LetterEdited.Text = "اصلاح نامه ها";
            this.Chk13LetterEdited.UseVisualStyleBackColor = true;
            // 
            // Chk2LetterVarede
            // 
            this.Chk2LetterVarede.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Chk2LetterVarede.AutoSize = true;
            this.Chk2LetterVarede.Location = new System.Drawing.Point(528, 37);
            this.Chk2LetterVarede.Name = "Chk2LetterVarede";
            this.Chk2LetterVarede.Size = new System.Drawing.Size(103, 20);
            this.Chk2LetterVarede.TabIndex = 1;
            this.Chk2LetterVarede.Text = "ثبت نامه وارده";
            this.Chk2LetterVarede.UseVisualStyleBackColor = true;
            // 
            // Chk1LetterSadere
            // 
            this.Chk1LetterSadere.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Chk1LetterSadere.AutoSize = true;
            this.Chk1LetterSadere.Location = new System.Drawing.Point(666, 37);
            this.Chk1LetterSadere.Name = "Chk1LetterSadere";
            this.Chk1LetterSadere.Size = new System.Drawing.Size(109, 20);
            this.Chk1LetterSadere.TabIndex = 0;
            this.Chk1LetterSadere.Text = "ثبت نامه صادره";
            this.Chk1LetterSadere.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(767, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "نام كاربر:";
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName.ForeColor = System.Drawing.Color.Red;
            this.lblName.Location = new System.Drawing.Point(362, 12);
            this.lblName.Name = "lblName";
            this.lblName.ReadOnly = true;
            this.lblName.Size = new System.Drawing.Size(399, 23);
            this.lblName.TabIndex = 0;
            this.lblName.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Chk12Setting);
            this.groupBox2.Controls.Add(this.Chk11Action);
            this.groupBox2.Controls.Add(this.Chk10Model);
            this.groupBox2.Controls.Add(this.Chk9Attach);
            this.groupBox2.Controls.Add(this.Chk8DefPerson);
            this.groupBox2.Controls.Add(this.Chk7SendRecieve);
            this.groupBox2.Controls.Add(this.Chk6Natayej);
            this.groupBox2.Controls.Add(this.Chk5Structure);
            this.groupBox2.Controls.Add(this.Chk3Subject);
            this.groupBox2.Controls.Add(this.Chk4Kelase);
            this.groupBox2.Location = new System.Drawing.Point(452, 128);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(369, 267);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "اطلاعات پايه";
            // 
            // Chk12Setting
            // 
            this.Chk12Setting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Chk12Setting.AutoSize = true;
            this.Chk12Setting.Location = new System.Drawing.Point(29, 236);
            this.Chk12Setting.Name = "Chk12Setting";
            this.Chk12Setting.Size = new System.Drawing.Size(121, 20);
            this.Chk12Setting.TabIndex = 9;
            this.Chk12Setting.Text = "تنظيمات دبيرخانه";
            this.Chk12Setting.UseVisualStyleBackColor = true;
            // 
            // Chk11Action
            // 
            this.Chk11Action.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Chk11Action.AutoSize = true;
            this.Chk11Action.Location = new System.Drawing.Point(282, 236);
            this.Chk11Action.Name = "Chk11Action";
            this.Chk11Action.Size = new System.Drawing.Size(81, 20);
            this.Chk11Action.TabIndex = 8;
            this.Chk11Action.Text = "انواع اقدام";
            this.Chk11Action.UseVisualStyleBackColor = true;
            // 
            // Chk10Model
            // 
            this.Chk10Model.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Chk10Model.AutoSize = true;
            this.Chk10Model.Location = new System.Drawing.Point(68, 185);
            this.Chk10Model.Name = "Chk10Model";
            this.Chk10Model.Size = new System.Drawing.Size(82, 20);
            this.Chk10Model.TabIndex = 7;
            this.Chk10Model.Text = "تعريف الگو";
            this.Chk10Model.UseVisualStyleBackColor = true;
            // 
            // Chk9Attach
            // 
            this.Chk9Attach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Chk9Attach.AutoSize = true;
            this.Chk9Attach.Location = new System.Drawing.Point(233, 185);
            this.Chk9Attach.Name = "Chk9Attach";
            this.Chk9Attach.Size = new System.Drawing.Size(130, 20);
            this.Chk9Attach.TabIndex = 6;
            this.Chk9Attach.Text = "انواع مدارك پيوست";
            this.Chk9Attach.UseVisualStyleBackColor = true;
            // 
            // Chk8DefPerson
            // 
            this.Chk8DefPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Chk8DefPerson.AutoSize = true;
            this.Chk8DefPerson.Location = new System.Drawing.Point(44, 135);
            this.Chk8DefPerson.Name = "Chk8DefPerson";
            this.Chk8DefPerson.Size = new System.Drawing.Size(106, 20);
            this.Chk8DefPerson.TabIndex = 5;
            this.Chk8DefPerson.Text = "تعريف اشخاص";
            this.Chk8DefPerson.UseVisualStyleBackColor = true;
            // 
            // Chk7SendRecieve
            // 
            this.Chk7SendRecieve.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Chk7SendRecieve.AutoSize = true;
            this.Chk7SendRecieve.Location = new System.Drawing.Point(199, 135);
            this.Chk7SendRecieve.Name = "Chk7SendRecieve";
            this.Chk7SendRecieve.Size = new System.Drawing.Size(164, 20);
            this.Chk7SendRecieve.TabIndex = 4;
            this.Chk7SendRecieve.Text = "نحوه دريافت و ارسال نامه";
            this.Chk7SendRecieve.UseVisualStyleBackColor = true;
            // 
            // Chk6Natayej
            // 
            this.Chk6Natayej.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Chk6Natayej.AutoSize = true;
            this.Chk6Natayej.Location = new System.Drawing.Point(56, 83);
            this.Chk6Natayej.Name = "Chk6Natayej";
            this.Chk6Natayej.Size = new System.Drawing.Size(94, 20);
            this.Chk6Natayej.TabIndex = 3;
            this.Chk6Natayej.Text = "نتايج پيگيري";
            this.Chk6Natayej.UseVisualStyleBackColor = true;
            // 
            // Chk5Structure
            // 
            this.Chk5Structure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Chk5Structure.AutoSize = true;
            this.Chk5Structure.Location = new System.Drawing.Point(259, 83);
            this.Chk5Structure.Name = "Chk5Structure";
            this.Chk5Structure.Size = new System.Drawing.Size(104, 20);
            this.Chk5Structure.TabIndex = 2;
            this.Chk5Structure.Text = "ساختار زماني";
            this.Chk5Structure.UseVisualStyleBackColor = true;
            // 
            // Chk3Subject
            // 
            this.Chk3Subject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Chk3Subject.AutoSize = true;
            this.Chk3Subject.Location = new System.Drawing.Point(284, 32);
            this.Chk3Subject.Name = "Chk3Subject";
            this.Chk3Subject.Size = new System.Drawing.Size(79, 20);
            this.Chk3Subject.TabIndex = 1;
            this.Chk3Subject.Text = "موضوعات";
            this.Chk3Subject.UseVisualStyleBackColor = true;
            // 
            // Chk4Kelase
            // 
            this.Chk4Kelase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Chk4Kelase.AutoSize = true;
            this.Chk4Kelase.Location = new System.Drawing.Point(16, 32);
            this.Chk4Kelase.Name = "Chk4Kelase";
            this.Chk4Kelase.Size = new System.Drawing.Size(134, 20);
            this.Chk4Kelase.TabIndex = 1;
            this.Chk4Kelase.Text = "كلاسه هاي بايگاني";
            this.Chk4Kelase.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(649, 407);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 26);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(738, 407);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 26);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "ذخيره";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // grdDocument
            // 
            this.grdDocument.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDocument.DataSource = this.SecCustomFormToUserBS;
            grdDocument_DesignTimeLayout.LayoutString = resources.GetString("grdDocument_DesignTimeLayout.LayoutString");
            this.grdDocument.DesignTimeLayout = grdDocument_DesignTimeLayout;
            this.grdDocument.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdDocument.GroupByBoxVisible = false;
            this.grdDocument.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdDocument.Location = new System.Drawing.Point(12, 174);
            this.grdDocument.Name = "grdDocument";
            this.grdDocument.RecordNavigator = true;
            this.grdDocument.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.grdDocument.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdDocument.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdDocument.Size = new System.Drawing.Size(434, 221);
            this.grdDocument.TabIndex = 23;
            this.grdDocument.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.grdDocument.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdDocument.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.grdDocument.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.grdDocument.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.grdDocument.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            // 
            // btnDeleteForm
            // 
            this.btnDeleteForm.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteForm.Image")));
            this.btnDeleteForm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteForm.Location = new System.Drawing.Point(242, 142);
            this.btnDeleteForm.Name = "btnDeleteForm";
            this.btnDeleteForm.Size = new System.Drawing.Size(99, 26);
            this.btnDeleteForm.TabIndex = 25;
            this.btnDeleteForm.Text = "حذف فرم";
            this.btnDeleteForm.UseVisualStyleBackColor = true;
            this.btnDeleteForm.Click += new System.EventHandler(this.btnDeleteForm_Click);
            // 
            // btnAddForm
            // 
            this.btnAddForm.Image = global::Secretariat.Properties.Resources.addItem;
            this.btnAddForm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddForm.Location = new System.Drawing.Point(347, 142);
            this.btnAddForm.Name = "btnAddForm";
            this.btnAddForm.Size = new System.Drawing.Size(99, 26);
            this.btnAddForm.TabIndex = 24;
            this.btnAddForm.Text = "افزودن فرم";
            this.btnAddForm.UseVisualStyleBackColor = true;
            this.btnAddForm.Click += new System.EventHandler(this.btnAddForm_Click);
            // 
            // SecCustomFormToUserBS
            // 
            this.SecCustomFormToUserBS.DataSource = typeof(SecretariatModel.SecCustomFormToUserModel);
            // 
            // FormSheetRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(834, 445);
            this.Controls.Add(this.btnDeleteForm);
            this.Controls.Add(this.btnAddForm);
            this.Controls.Add(this.grdDocument);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormSheetRange";
            this.Text = "سطوح دسترسي كاربران";
            this.Load += new System.EventHandler(this.FormSheetRange_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecCustomFormToUserBS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox lblName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox Chk1LetterSadere;
        private System.Windows.Forms.CheckBox Chk2LetterVarede;
        private System.Windows.Forms.CheckBox Chk12Setting;
        private System.Windows.Forms.CheckBox Chk11Action;
        private System.Windows.Forms.CheckBox Chk10Model;
        private System.Windows.Forms.CheckBox Chk9Attach;
        private System.Windows.Forms.CheckBox Chk8DefPerson;
        private System.Windows.Forms.CheckBox Chk7SendRecieve;
        private System.Windows.Forms.CheckBox Chk6Natayej;
        private System.Windows.Forms.CheckBox Chk5Structure;
        private System.Windows.Forms.CheckBox Chk3Subject;
        private System.Windows.Forms.CheckBox Chk4Kelase;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox Chk13LetterEdited;
        private Janus.Windows.GridEX.GridEX grdDocument;
        private System.Windows.Forms.BindingSource SecCustomFormToUserBS;
        private System.Windows.Forms.Button btnDeleteForm;
        private System.Windows.Forms.Button btnAddForm;
    }
}
