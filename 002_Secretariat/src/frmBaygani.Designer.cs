namespace Secretariat
{
    partial class frmBaygani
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaygani));
            this.label1 = new System.Windows.Forms.Label();
            this.txtKelaseDesc = new System.Windows.Forms.TextBox();
            this.grp = new System.Windows.Forms.GroupBox();
            this.btnKelase = new System.Windows.Forms.Button();
            this.txtKelase = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.grp.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(486, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 16);
            this.label1.TabIndex = 25;
            this.label1.Text = "شرح بایگانی";
            // 
            // txtKelaseDesc
            // 
            this.txtKelaseDesc.BackColor = System.Drawing.Color.White;
            this.txtKelaseDesc.Location = new System.Drawing.Point(40, 46);
            this.txtKelaseDesc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtKelaseDesc.Multiline = true;
            this.txtKelaseDesc.Name = "txtKelaseDesc";
            this.txtKelaseDesc.Size = new System.Drawing.Size(440, 60);
            this.txtKelaseDesc.TabIndex = 24;
            // 
            // grp
            // 
            this.grp.Controls.Add(this.txtKelaseDesc);
            this.grp.Controls.Add(this.label1);
            this.grp.Controls.Add(this.btnKelase);
            this.grp.Controls.Add(this.txtKelase);
            this.grp.Controls.Add(this.label7);
            this.grp.Location = new System.Drawing.Point(12, 14);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(593, 139);
            this.grp.TabIndex = 26;
            this.grp.TabStop = false;
            // 
            // btnKelase
            // 
            this.btnKelase.Location = new System.Drawing.Point(6, 16);
            this.btnKelase.Name = "btnKelase";
            this.btnKelase.Size = new System.Drawing.Size(28, 23);
            this.btnKelase.TabIndex = 18;
            this.btnKelase.Text = "...";
            this.btnKelase.UseVisualStyleBackColor = true;
            this.btnKelase.Click += new System.EventHandler(this.btnKelase_Click);
            // 
            // txtKelase
            // 
            this.txtKelase.BackColor = System.Drawing.Color.White;
            this.txtKelase.Location = new System.Drawing.Point(40, 16);
            this.txtKelase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtKelase.Name = "txtKelase";
            this.txtKelase.ReadOnly = true;
            this.txtKelase.Size = new System.Drawing.Size(440, 23);
            this.txtKelase.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(486, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 16);
            this.label7.TabIndex = 21;
            this.label7.Text = "کلاسه بایگانی*";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnOk);
            this.groupBox2.Location = new System.Drawing.Point(12, 159);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(593, 56);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(415, 22);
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
            this.btnOk.Location = new System.Drawing.Point(504, 22);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 26);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "ذخیره";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmBaygani
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(617, 229);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.groupBox2);
            this.Name = "frmBaygani";
            this.Text = "بایگانی";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtKelaseDesc;
        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.Button btnKelase;
        private System.Windows.Forms.TextBox txtKelase;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
