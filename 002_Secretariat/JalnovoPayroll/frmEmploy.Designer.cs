namespace JalnovoPayroll
{
    partial class frmEmploy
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
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblFamily = new System.Windows.Forms.Label();
            this.txtFamily = new System.Windows.Forms.TextBox();
            this.lblFather = new System.Windows.Forms.Label();
            this.txtFather = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.grp.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.txtCode);
            this.grp.Controls.Add(this.lblCode);
            this.grp.Controls.Add(this.txtName);
            this.grp.Controls.Add(this.lblName);
            this.grp.Controls.Add(this.txtFamily);
            this.grp.Controls.Add(this.lblFamily);
            this.grp.Controls.Add(this.txtFather);
            this.grp.Controls.Add(this.lblFather);
            this.grp.Location = new System.Drawing.Point(12, 8);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(400, 165);
            this.grp.TabIndex = 0;
            this.grp.TabStop = false;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(300, 27);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "کد پرسنلي *";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(164, 24);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(130, 23);
            this.txtCode.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(300, 62);
            this.lblName.Name = "lblName";
            this.lblName.Text = "نام *";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(44, 59);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 23);
            this.txtName.TabIndex = 1;
            // 
            // lblFamily
            // 
            this.lblFamily.AutoSize = true;
            this.lblFamily.Location = new System.Drawing.Point(300, 97);
            this.lblFamily.Name = "lblFamily";
            this.lblFamily.Text = "نام خانوادگي *";
            // 
            // txtFamily
            // 
            this.txtFamily.Location = new System.Drawing.Point(44, 94);
            this.txtFamily.MaxLength = 50;
            this.txtFamily.Name = "txtFamily";
            this.txtFamily.Size = new System.Drawing.Size(250, 23);
            this.txtFamily.TabIndex = 2;
            // 
            // lblFather
            // 
            this.lblFather.AutoSize = true;
            this.lblFather.Location = new System.Drawing.Point(300, 132);
            this.lblFather.Name = "lblFather";
            this.lblFather.Text = "نام پدر";
            // 
            // txtFather
            // 
            this.txtFather.Location = new System.Drawing.Point(44, 129);
            this.txtFather.MaxLength = 50;
            this.txtFather.Name = "txtFather";
            this.txtFather.Size = new System.Drawing.Size(250, 23);
            this.txtFather.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnOk);
            this.groupBox2.Location = new System.Drawing.Point(12, 177);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 56);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(306, 20);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "ذخیره";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(217, 20);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmEmploy
            // 
            this.ClientSize = new System.Drawing.Size(424, 243);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.groupBox2);
            this.Name = "frmEmploy";
            this.Text = "مشخصات پرسنل";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblFamily;
        private System.Windows.Forms.TextBox txtFamily;
        private System.Windows.Forms.Label lblFather;
        private System.Windows.Forms.TextBox txtFather;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
