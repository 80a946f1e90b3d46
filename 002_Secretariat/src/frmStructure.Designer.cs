namespace Secretariat
{
    partial class frmStructure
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
            this.grp = new System.Windows.Forms.GroupBox();
            this.btnNoPerson = new System.Windows.Forms.Button();
            this.btnPerson = new System.Windows.Forms.Button();
            this.txtPerson = new System.Windows.Forms.TextBox();
            this.lblPerson = new System.Windows.Forms.Label();
            this.cmbParent = new System.Windows.Forms.ComboBox();
            this.lblParent = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.grp.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.btnNoPerson);
            this.grp.Controls.Add(this.btnPerson);
            this.grp.Controls.Add(this.txtPerson);
            this.grp.Controls.Add(this.lblPerson);
            this.grp.Controls.Add(this.cmbParent);
            this.grp.Controls.Add(this.lblParent);
            this.grp.Controls.Add(this.txtName);
            this.grp.Controls.Add(this.lblName);
            this.grp.Controls.Add(this.txtCode);
            this.grp.Controls.Add(this.lblCode);
            this.grp.Location = new System.Drawing.Point(12, 8);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(460, 170);
            this.grp.TabIndex = 0;
            this.grp.TabStop = false;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(370, 27);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "کد سمت *";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(234, 24);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(130, 23);
            this.txtCode.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(370, 62);
            this.lblName.Name = "lblName";
            this.lblName.Text = "عنوان سمت *";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(44, 59);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(320, 23);
            this.txtName.TabIndex = 1;
            // 
            // lblParent
            // 
            this.lblParent.AutoSize = true;
            this.lblParent.Location = new System.Drawing.Point(370, 97);
            this.lblParent.Name = "lblParent";
            this.lblParent.Text = "سمت بالاتر";
            // 
            // cmbParent
            // 
            this.cmbParent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParent.Location = new System.Drawing.Point(44, 94);
            this.cmbParent.Name = "cmbParent";
            this.cmbParent.Size = new System.Drawing.Size(320, 24);
            this.cmbParent.TabIndex = 2;
            // 
            // lblPerson
            // 
            this.lblPerson.AutoSize = true;
            this.lblPerson.Location = new System.Drawing.Point(370, 132);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Text = "دارنده سمت";
            // 
            // txtPerson
            // 
            this.txtPerson.Location = new System.Drawing.Point(78, 129);
            this.txtPerson.Name = "txtPerson";
            this.txtPerson.ReadOnly = true;
            this.txtPerson.Size = new System.Drawing.Size(286, 23);
            this.txtPerson.TabIndex = 3;
            // 
            // btnPerson
            // 
            this.btnPerson.Location = new System.Drawing.Point(10, 127);
            this.btnPerson.Name = "btnPerson";
            this.btnPerson.Size = new System.Drawing.Size(31, 26);
            this.btnPerson.TabIndex = 4;
            this.btnPerson.Text = "...";
            this.btnPerson.Click += new System.EventHandler(this.btnPerson_Click);
            // 
            // btnNoPerson
            // 
            this.btnNoPerson.Location = new System.Drawing.Point(44, 127);
            this.btnNoPerson.Name = "btnNoPerson";
            this.btnNoPerson.Size = new System.Drawing.Size(31, 26);
            this.btnNoPerson.TabIndex = 5;
            this.btnNoPerson.Text = "×";
            this.btnNoPerson.Click += new System.EventHandler(this.btnNoPerson_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnOk);
            this.groupBox2.Location = new System.Drawing.Point(12, 182);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(460, 56);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(366, 20);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "ذخیره";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(277, 20);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmStructure
            // 
            this.ClientSize = new System.Drawing.Size(484, 248);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.groupBox2);
            this.Name = "frmStructure";
            this.Text = "سمت سازماني";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.Button btnNoPerson;
        private System.Windows.Forms.Button btnPerson;
        private System.Windows.Forms.TextBox txtPerson;
        private System.Windows.Forms.Label lblPerson;
        private System.Windows.Forms.ComboBox cmbParent;
        private System.Windows.Forms.Label lblParent;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
