namespace Secretariat
{
    partial class frmManageParameters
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
            Janus.Windows.GridEX.GridEXLayout grdParam_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.txtParamName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbField = new System.Windows.Forms.ComboBox();
            this.cmbParamType = new System.Windows.Forms.ComboBox();
            this.cmbOperatorType = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.grdParam = new Janus.Windows.GridEX.GridEX();
            this.paramBS = new System.Windows.Forms.BindingSource(this.components);
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paramBS)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(520, 15);
            this.label1.Name = "label1";
            this.label1.Text = "نام پارامتر :";
            // 
            // txtParamName
            // 
            this.txtParamName.Location = new System.Drawing.Point(310, 12);
            this.txtParamName.Name = "txtParamName";
            this.txtParamName.Size = new System.Drawing.Size(200, 23);
            this.txtParamName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(520, 47);
            this.label2.Name = "label2";
            this.label2.Text = "فیلد، نوع و مقایسه :";
            // 
            // cmbField
            // 
            this.cmbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbField.Location = new System.Drawing.Point(310, 44);
            this.cmbField.Name = "cmbField";
            this.cmbField.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbField.Size = new System.Drawing.Size(200, 24);
            this.cmbField.TabIndex = 1;
            // 
            // cmbParamType
            // 
            this.cmbParamType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParamType.Items.AddRange(new object[] { "شماره", "تاریخ", "مبلغ", "متن" });
            this.cmbParamType.Location = new System.Drawing.Point(210, 44);
            this.cmbParamType.Name = "cmbParamType";
            this.cmbParamType.Size = new System.Drawing.Size(90, 24);
            this.cmbParamType.TabIndex = 2;
            // 
            // cmbOperatorType
            // 
            this.cmbOperatorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperatorType.Items.AddRange(new object[] { "برابر با یک مقدار", "مابین دو مقدار" });
            this.cmbOperatorType.Location = new System.Drawing.Point(70, 44);
            this.cmbOperatorType.Name = "cmbOperatorType";
            this.cmbOperatorType.Size = new System.Drawing.Size(130, 24);
            this.cmbOperatorType.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(50, 56);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "جدید";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // grdParam
            // 
            this.grdParam.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdParam.DataSource = this.paramBS;
            grdParam_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\">" +
                "<Column0 ID=\"ParamName\"><Caption>نام پارامتر</Caption><DataMember>ParamName</DataMember><Width>150</Width></Column0>" +
                "<Column1 ID=\"FieldName\"><Caption>فیلد</Caption><DataMember>FieldName</DataMember><Width>200</Width></Column1>" +
                "<Column2 ID=\"ParamTypeName\"><Caption>نوع</Caption><DataMember>ParamTypeName</DataMember><Width>80</Width></Column2>" +
                "<Column3 ID=\"OperatorTypeName\"><Caption>مقایسه</Caption><DataMember>OperatorTypeName</DataMember><Width>120</Width></Column3>" +
                "</Columns></RootTable></GridEXLayoutData>";
            this.grdParam.DesignTimeLayout = grdParam_DesignTimeLayout;
            this.grdParam.GroupByBoxVisible = false;
            this.grdParam.Location = new System.Drawing.Point(12, 80);
            this.grdParam.Name = "grdParam";
            this.grdParam.Size = new System.Drawing.Size(596, 220);
            this.grdParam.TabIndex = 5;
            this.grdParam.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // paramBS
            // 
            this.paramBS.DataSource = typeof(Secretariat.RepGenReportParam);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(12, 310);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(83, 26);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "حذف";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(525, 310);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 26);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "تاييد";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(436, 310);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 26);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmManageParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 348);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtParamName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbField);
            this.Controls.Add(this.cmbParamType);
            this.Controls.Add(this.cmbOperatorType);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.grdParam);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmManageParameters";
            this.Text = "پارامترهای گزارش";
            ((System.ComponentModel.ISupportInitialize)(this.grdParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paramBS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtParamName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbField;
        private System.Windows.Forms.ComboBox cmbParamType;
        private System.Windows.Forms.ComboBox cmbOperatorType;
        private System.Windows.Forms.Button btnAdd;
        private Janus.Windows.GridEX.GridEX grdParam;
        private System.Windows.Forms.BindingSource paramBS;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
