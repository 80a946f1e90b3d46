namespace Secretariat
{
    partial class FormSelectKindNewForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grdFields_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.grpForm = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFormName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFormCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFormDescription = new System.Windows.Forms.TextBox();
            this.rbNewTable = new System.Windows.Forms.RadioButton();
            this.rbExistTable = new System.Windows.Forms.RadioButton();
            this.txtTableName = new System.Windows.Forms.TextBox();
            this.btnSelectTable = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtProcessFile = new System.Windows.Forms.TextBox();
            this.btnProcessFile = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.grpFields = new System.Windows.Forms.GroupBox();
            this.grdFields = new Janus.Windows.GridEX.GridEX();
            this.fieldsBS = new System.Windows.Forms.BindingSource(this.components);
            this.btnAddField = new System.Windows.Forms.Button();
            this.btnEditField = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.grpForm.SuspendLayout();
            this.grpFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsBS)).BeginInit();
            this.SuspendLayout();
            // 
            // grpForm
            // 
            this.grpForm.Controls.Add(this.label1);
            this.grpForm.Controls.Add(this.txtFormName);
            this.grpForm.Controls.Add(this.label2);
            this.grpForm.Controls.Add(this.txtFormCode);
            this.grpForm.Controls.Add(this.label3);
            this.grpForm.Controls.Add(this.txtFormDescription);
            this.grpForm.Controls.Add(this.rbNewTable);
            this.grpForm.Controls.Add(this.rbExistTable);
            this.grpForm.Controls.Add(this.txtTableName);
            this.grpForm.Controls.Add(this.btnSelectTable);
            this.grpForm.Controls.Add(this.label4);
            this.grpForm.Controls.Add(this.txtProcessFile);
            this.grpForm.Controls.Add(this.btnProcessFile);
            this.grpForm.Controls.Add(this.btnCreate);
            this.grpForm.Location = new System.Drawing.Point(12, 8);
            this.grpForm.Name = "grpForm";
            this.grpForm.Size = new System.Drawing.Size(560, 190);
            this.grpForm.TabIndex = 0;
            this.grpForm.TabStop = false;
            this.grpForm.Text = "مشخصات فرم";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(450, 25);
            this.label1.Name = "label1";
            this.label1.Text = "نام فرم :";
            // 
            // txtFormName
            // 
            this.txtFormName.Location = new System.Drawing.Point(180, 22);
            this.txtFormName.Name = "txtFormName";
            this.txtFormName.Size = new System.Drawing.Size(260, 23);
            this.txtFormName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(450, 55);
            this.label2.Name = "label2";
            this.label2.Text = "کد فرم :";
            // 
            // txtFormCode
            // 
            this.txtFormCode.Location = new System.Drawing.Point(180, 52);
            this.txtFormCode.Name = "txtFormCode";
            this.txtFormCode.Size = new System.Drawing.Size(80, 23);
            this.txtFormCode.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(450, 85);
            this.label3.Name = "label3";
            this.label3.Text = "شرح :";
            // 
            // txtFormDescription
            // 
            this.txtFormDescription.Location = new System.Drawing.Point(180, 82);
            this.txtFormDescription.Name = "txtFormDescription";
            this.txtFormDescription.Size = new System.Drawing.Size(260, 23);
            this.txtFormDescription.TabIndex = 2;
            // 
            // rbNewTable
            // 
            this.rbNewTable.AutoSize = true;
            this.rbNewTable.Checked = true;
            this.rbNewTable.Location = new System.Drawing.Point(450, 114);
            this.rbNewTable.Name = "rbNewTable";
            this.rbNewTable.TabIndex = 3;
            this.rbNewTable.TabStop = true;
            this.rbNewTable.Text = "جدول جدید";
            // 
            // rbExistTable
            // 
            this.rbExistTable.AutoSize = true;
            this.rbExistTable.Location = new System.Drawing.Point(340, 114);
            this.rbExistTable.Name = "rbExistTable";
            this.rbExistTable.TabIndex = 4;
            this.rbExistTable.Text = "جدول موجود";
            // 
            // txtTableName
            // 
            this.txtTableName.Location = new System.Drawing.Point(140, 112);
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTableName.Size = new System.Drawing.Size(190, 23);
            this.txtTableName.TabIndex = 5;
            // 
            // btnSelectTable
            // 
            this.btnSelectTable.Location = new System.Drawing.Point(100, 111);
            this.btnSelectTable.Name = "btnSelectTable";
            this.btnSelectTable.Size = new System.Drawing.Size(34, 26);
            this.btnSelectTable.TabIndex = 6;
            this.btnSelectTable.Text = "...";
            this.btnSelectTable.UseVisualStyleBackColor = true;
            this.btnSelectTable.Click += new System.EventHandler(this.btnSelectTable_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(450, 148);
            this.label4.Name = "label4";
            this.label4.Text = "فایل فرآیند :";
            // 
            // txtProcessFile
            // 
            this.txtProcessFile.Location = new System.Drawing.Point(140, 145);
            this.txtProcessFile.Name = "txtProcessFile";
            this.txtProcessFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtProcessFile.Size = new System.Drawing.Size(300, 23);
            this.txtProcessFile.TabIndex = 7;
            // 
            // btnProcessFile
            // 
            this.btnProcessFile.Location = new System.Drawing.Point(100, 144);
            this.btnProcessFile.Name = "btnProcessFile";
            this.btnProcessFile.Size = new System.Drawing.Size(34, 26);
            this.btnProcessFile.TabIndex = 8;
            this.btnProcessFile.Text = "...";
            this.btnProcessFile.UseVisualStyleBackColor = true;
            this.btnProcessFile.Click += new System.EventHandler(this.btnProcessFile_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(10, 144);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(84, 26);
            this.btnCreate.TabIndex = 9;
            this.btnCreate.Text = "ایجاد فرم";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // grpFields
            // 
            this.grpFields.Controls.Add(this.grdFields);
            this.grpFields.Controls.Add(this.btnAddField);
            this.grpFields.Controls.Add(this.btnEditField);
            this.grpFields.Enabled = false;
            this.grpFields.Location = new System.Drawing.Point(12, 204);
            this.grpFields.Name = "grpFields";
            this.grpFields.Size = new System.Drawing.Size(560, 230);
            this.grpFields.TabIndex = 1;
            this.grpFields.TabStop = false;
            this.grpFields.Text = "فیلدهای فرم";
            // 
            // grdFields
            // 
            this.grdFields.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdFields.DataSource = this.fieldsBS;
            grdFields_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\">" +
                "<Column0 ID=\"FieldOrder\"><Caption>ترتیب</Caption><DataMember>FieldOrder</DataMember><Width>50</Width></Column0>" +
                "<Column1 ID=\"FieldCaption\"><Caption>عنوان</Caption><DataMember>FieldCaption</DataMember><Width>160</Width></Column1>" +
                "<Column2 ID=\"FieldName\"><Caption>نام فیلد</Caption><DataMember>FieldName</DataMember><Width>140</Width></Column2>" +
                "<Column3 ID=\"FieldTypeName\"><Caption>نوع</Caption><DataMember>FieldTypeName</DataMember><Width>140</Width></Column3>" +
                "</Columns></RootTable></GridEXLayoutData>";
            this.grdFields.DesignTimeLayout = grdFields_DesignTimeLayout;
            this.grdFields.GroupByBoxVisible = false;
            this.grdFields.Location = new System.Drawing.Point(10, 52);
            this.grdFields.Name = "grdFields";
            this.grdFields.Size = new System.Drawing.Size(540, 170);
            this.grdFields.TabIndex = 2;
            this.grdFields.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // fieldsBS
            // 
            this.fieldsBS.DataSource = typeof(SecretariatModel.SecCustomFormsDetailModel);
            // 
            // btnAddField
            // 
            this.btnAddField.Location = new System.Drawing.Point(450, 20);
            this.btnAddField.Name = "btnAddField";
            this.btnAddField.Size = new System.Drawing.Size(100, 26);
            this.btnAddField.TabIndex = 0;
            this.btnAddField.Text = "فیلد جدید";
            this.btnAddField.UseVisualStyleBackColor = true;
            this.btnAddField.Click += new System.EventHandler(this.btnAddField_Click);
            // 
            // btnEditField
            // 
            this.btnEditField.Location = new System.Drawing.Point(344, 20);
            this.btnEditField.Name = "btnEditField";
            this.btnEditField.Size = new System.Drawing.Size(100, 26);
            this.btnEditField.TabIndex = 1;
            this.btnEditField.Text = "اصلاح فیلد";
            this.btnEditField.UseVisualStyleBackColor = true;
            this.btnEditField.Click += new System.EventHandler(this.btnEditField_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(489, 442);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 26);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "تاييد";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(400, 442);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "بستن";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Workflow (*.xaml)|*.xaml|All files (*.*)|*.*";
            // 
            // FormSelectKindNewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 478);
            this.Controls.Add(this.grpForm);
            this.Controls.Add(this.grpFields);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormSelectKindNewForm";
            this.Text = "فرم سفارشی جدید";
            this.grpForm.ResumeLayout(false);
            this.grpForm.PerformLayout();
            this.grpFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsBS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpForm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFormName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFormCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFormDescription;
        private System.Windows.Forms.RadioButton rbNewTable;
        private System.Windows.Forms.RadioButton rbExistTable;
        private System.Windows.Forms.TextBox txtTableName;
        private System.Windows.Forms.Button btnSelectTable;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtProcessFile;
        private System.Windows.Forms.Button btnProcessFile;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.GroupBox grpFields;
        private Janus.Windows.GridEX.GridEX grdFields;
        private System.Windows.Forms.BindingSource fieldsBS;
        private System.Windows.Forms.Button btnAddField;
        private System.Windows.Forms.Button btnEditField;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
