namespace Secretariat
{
    partial class frmTemplate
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblReceiver = new System.Windows.Forms.Label();
            this.txtReceiver = new System.Windows.Forms.TextBox();
            this.btnSearchReceiver = new System.Windows.Forms.Button();
            this.lblReceiverPers = new System.Windows.Forms.Label();
            this.txtReceiverPers = new System.Windows.Forms.TextBox();
            this.btnSearchReceiverPers = new System.Windows.Forms.Button();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.btnSearchSubject = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.grp.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.txtName);
            this.grp.Controls.Add(this.lblName);
            this.grp.Controls.Add(this.txtReceiver);
            this.grp.Controls.Add(this.lblReceiver);
            this.grp.Controls.Add(this.btnSearchReceiver);
            this.grp.Controls.Add(this.txtReceiverPers);
            this.grp.Controls.Add(this.lblReceiverPers);
            this.grp.Controls.Add(this.btnSearchReceiverPers);
            this.grp.Controls.Add(this.txtSubject);
            this.grp.Controls.Add(this.lblSubject);
            this.grp.Controls.Add(this.btnSearchSubject);
            this.grp.Location = new System.Drawing.Point(12, 8);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(460, 165);
            this.grp.TabIndex = 0;
            this.grp.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(360, 27);
            this.lblName.Name = "lblName";
            this.lblName.Text = "نام الگو *";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(44, 24);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(310, 23);
            this.txtName.TabIndex = 0;
            // 
            // lblReceiver
            // 
            this.lblReceiver.AutoSize = true;
            this.lblReceiver.Location = new System.Drawing.Point(360, 62);
            this.lblReceiver.Name = "lblReceiver";
            this.lblReceiver.Text = "گيرنده (سمت)";
            // 
            // txtReceiver
            // 
            this.txtReceiver.Location = new System.Drawing.Point(44, 59);
            this.txtReceiver.MaxLength = 100;
            this.txtReceiver.Name = "txtReceiver";
            this.txtReceiver.ReadOnly = true;
            this.txtReceiver.Size = new System.Drawing.Size(310, 23);
            this.txtReceiver.TabIndex = 1;
            // 
            // btnSearchReceiver
            // 
            this.btnSearchReceiver.Location = new System.Drawing.Point(10, 57);
            this.btnSearchReceiver.Name = "btnSearchReceiver";
            this.btnSearchReceiver.Size = new System.Drawing.Size(31, 26);
            this.btnSearchReceiver.TabIndex = 2;
            this.btnSearchReceiver.Text = "...";
            this.btnSearchReceiver.Click += new System.EventHandler(this.btnSearchReceiver_Click);
            // 
            // lblReceiverPers
            // 
            this.lblReceiverPers.AutoSize = true;
            this.lblReceiverPers.Location = new System.Drawing.Point(360, 97);
            this.lblReceiverPers.Name = "lblReceiverPers";
            this.lblReceiverPers.Text = "پرسنل گيرنده";
            // 
            // txtReceiverPers
            // 
            this.txtReceiverPers.Location = new System.Drawing.Point(44, 94);
            this.txtReceiverPers.MaxLength = 100;
            this.txtReceiverPers.Name = "txtReceiverPers";
            this.txtReceiverPers.ReadOnly = true;
            this.txtReceiverPers.Size = new System.Drawing.Size(310, 23);
            this.txtReceiverPers.TabIndex = 3;
            // 
            // btnSearchReceiverPers
            // 
            this.btnSearchReceiverPers.Location = new System.Drawing.Point(10, 92);
            this.btnSearchReceiverPers.Name = "btnSearchReceiverPers";
            this.btnSearchReceiverPers.Size = new System.Drawing.Size(31, 26);
            this.btnSearchReceiverPers.TabIndex = 4;
            this.btnSearchReceiverPers.Text = "...";
            this.btnSearchReceiverPers.Click += new System.EventHandler(this.btnSearchReceiverPers_Click);
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(360, 132);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Text = "موضوع";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(44, 129);
            this.txtSubject.MaxLength = 100;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.ReadOnly = true;
            this.txtSubject.Size = new System.Drawing.Size(310, 23);
            this.txtSubject.TabIndex = 5;
            // 
            // btnSearchSubject
            // 
            this.btnSearchSubject.Location = new System.Drawing.Point(10, 127);
            this.btnSearchSubject.Name = "btnSearchSubject";
            this.btnSearchSubject.Size = new System.Drawing.Size(31, 26);
            this.btnSearchSubject.TabIndex = 6;
            this.btnSearchSubject.Text = "...";
            this.btnSearchSubject.Click += new System.EventHandler(this.btnSearchSubject_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnClear);
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnOk);
            this.groupBox2.Location = new System.Drawing.Point(12, 177);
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
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(10, 20);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(130, 28);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "پاک کردن گيرندگان";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // frmTemplate
            // 
            this.ClientSize = new System.Drawing.Size(484, 243);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.groupBox2);
            this.Name = "frmTemplate";
            this.Text = "الگوي نامه";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblReceiver;
        private System.Windows.Forms.TextBox txtReceiver;
        private System.Windows.Forms.Button btnSearchReceiver;
        private System.Windows.Forms.Label lblReceiverPers;
        private System.Windows.Forms.TextBox txtReceiverPers;
        private System.Windows.Forms.Button btnSearchReceiverPers;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Button btnSearchSubject;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
