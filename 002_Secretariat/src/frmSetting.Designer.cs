namespace Secretariat
{
    partial class frmSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetting));
            this.txtStartIncomeLetter = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.grp = new System.Windows.Forms.GroupBox();
            this.btnDefualtSender = new System.Windows.Forms.Button();
            this.txtDefualtSenderSemat = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnStructure = new System.Windows.Forms.Button();
            this.txtDefualtReceiverSematID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbSeperate = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtDabirCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtLetterNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtStartOutcomeLetter = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbKind = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDabirName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.generateLetterNoBS = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox2.SuspendLayout();
            this.grp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.generateLetterNoBS)).BeginInit();
            this.SuspendLayout();
            // 
            // txtStartIncomeLetter
            // 
            this.txtStartIncomeLetter.BackColor = System.Drawing.Color.White;
            this.txtStartIncomeLetter.Location = new System.Drawing.Point(496, 177);
            this.txtStartIncomeLetter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtStartIncomeLetter.MaxLength = 5;
            this.txtStartIncomeLetter.Name = "txtStartIncomeLetter";
            this.txtStartIncomeLetter.Size = new System.Drawing.Size(65, 23);
            this.txtStartIncomeLetter.TabIndex = 8;
            this.txtStartIncomeLetter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartIncomeLetter_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnOk);
            this.groupBox2.Location = new System.Drawing.Point(12, 332);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(713, 56);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(535, 22);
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
            this.btnOk.Location = new System.Drawing.Point(624, 22);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 26);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "تاييد";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(567, 180);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 16);
            this.label1.TabIndex = 19;
            this.label1.Text = "شماره شروع نامه وارده";
            // 
            // grp
            // 
            this.grp.Controls.Add(this.btnDefualtSender);
            this.grp.Controls.Add(this.txtDefualtSenderSemat);
            this.grp.Controls.Add(this.label9);
            this.grp.Controls.Add(this.btnStructure);
            this.grp.Controls.Add(this.txtDefualtReceiverSematID);
            this.grp.Controls.Add(this.label5);
            this.grp.Controls.Add(this.cmbSeperate);
            this.grp.Controls.Add(this.label8);
            this.grp.Controls.Add(this.TxtDabirCode);
            this.grp.Controls.Add(this.label6);
            this.grp.Controls.Add(this.button1);
            this.grp.Controls.Add(this.txtLetterNo);
            this.grp.Controls.Add(this.label4);
            this.grp.Controls.Add(this.txtStartOutcomeLetter);
            this.grp.Controls.Add(this.label3);
            this.grp.Controls.Add(this.cmbKind);
            this.grp.Controls.Add(this.label2);
            this.grp.Controls.Add(this.txtStartIncomeLetter);
            this.grp.Controls.Add(this.label1);
            this.grp.Controls.Add(this.txtDabirName);
            this.grp.Controls.Add(this.label7);
            this.grp.Location = new System.Drawing.Point(12, 14);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(713, 312);
            this.grp.TabIndex = 0;
            this.grp.TabStop = false;
            // 
            // btnDefualtSender
            // 
            this.btnDefualtSender.Location = new System.Drawing.Point(188, 114);
            this.btnDefualtSender.Name = "btnDefualtSender";
            this.btnDefualtSender.Size = new System.Drawing.Size(31, 26);
            this.btnDefualtSender.TabIndex = 5;
            this.btnDefualtSender.Text = "...";
            this.btnDefualtSender.UseVisualStyleBackColor = true;
            this.btnDefualtSender.Click += new System.EventHandler(this.btnDefualtSender_Click);
            // 
            // txtDefualtSenderSemat
            // 
            this.txtDefualtSenderSemat.BackColor = System.Drawing.Color.White;
            this.txtDefualtSenderSemat.Location = new System.Drawing.Point(225, 116);
            this.txtDefualtSenderSemat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDefualtSenderSemat.MaxLength = 5;
            this.txtDefualtSenderSemat.Name = "txtDefualtSenderSemat";
            this.txtDefualtSenderSemat.ReadOnly = true;
            this.txtDefualtSenderSemat.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDefualtSenderSemat.Size = new System.Drawing.Size(336, 23);
            this.txtDefualtSenderSemat.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(567, 119);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(113, 16);
            this.label9.TabIndex = 16;
            this.label9.Text = "فرستنده پيش فرض";
            // 
            // btnStructure
            // 
            this.btnStructure.Location = new System.Drawing.Point(188, 83);
            this.btnStructure.Name = "btnStructure";
            this.btnStructure.Size = new System.Drawing.Size(31, 26);
            this.btnStructure.TabIndex = 3;
            this.btnStructure.Text = "...";
            this.btnStructure.UseVisualStyleBackColor = true;
            this.btnStructure.Click += new System.EventHandler(this.btnStructure_Click);
            // 
            // txtDefualtReceiverSematID
            // 
            this.txtDefualtReceiverSematID.BackColor = System.Drawing.Color.White;
            this.txtDefualtReceiverSematID.Location = new System.Drawing.Point(225, 85);
            this.txtDefualtReceiverSematID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDefualtReceiverSematID.MaxLength = 5;
            this.txtDefualtReceiverSematID.Name = "txtDefualtReceiverSematID";
            this.txtDefualtReceiverSematID.ReadOnly = true;
            this.txtDefualtReceiverSematID.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDefualtReceiverSematID.Size = new System.Drawing.Size(336, 23);
            this.txtDefualtReceiverSematID.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(567, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.TabIndex = 15;
            this.label5.Text = "گیرنده پیش فرض";
            // 
            // cmbSeperate
            // 
            this.cmbSeperate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeperate.FormattingEnabled = true;
            this.cmbSeperate.Items.AddRange(new object[] {
            "/",
            "-",
            "_",
            "\\",
            "|",
            ":"});
            this.cmbSeperate.Location = new System.Drawing.Point(496, 238);
            this.cmbSeperate.Name = "cmbSeperate";
            this.cmbSeperate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmbSeperate.Size = new System.Drawing.Size(65, 24);
            this.cmbSeperate.TabIndex = 10;
            this.cmbSeperate.SelectedIndexChanged += new System.EventHandler(this.cmbSeperate_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(567, 242);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(122, 16);
            this.label8.TabIndex = 21;
            this.label8.Text = "جداكننده شماره نامه";
            // 
            // TxtDabirCode
            // 
            this.TxtDabirCode.BackColor = System.Drawing.Color.White;
            this.TxtDabirCode.Location = new System.Drawing.Point(410, 23);
            this.TxtDabirCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TxtDabirCode.MaxLength = 5;
            this.TxtDabirCode.Name = "TxtDabirCode";
            this.TxtDabirCode.Size = new System.Drawing.Size(151, 23);
            this.TxtDabirCode.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(567, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 16);
            this.label6.TabIndex = 13;
            this.label6.Text = "كد دبيرخانه";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(188, 267);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(31, 26);
            this.button1.TabIndex = 12;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtLetterNo
            // 
            this.txtLetterNo.BackColor = System.Drawing.Color.White;
            this.txtLetterNo.Location = new System.Drawing.Point(225, 269);
            this.txtLetterNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLetterNo.MaxLength = 5;
            this.txtLetterNo.Name = "txtLetterNo";
            this.txtLetterNo.ReadOnly = true;
            this.txtLetterNo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLetterNo.Size = new System.Drawing.Size(336, 23);
            this.txtLetterNo.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(567, 272);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "فرمت شماره نامه";
            // 
            // txtStartOutcomeLetter
            // 
            this.txtStartOutcomeLetter.BackColor = System.Drawing.Color.White;
            this.txtStartOutcomeLetter.Location = new System.Drawing.Point(496, 208);
            this.txtStartOutcomeLetter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtStartOutcomeLetter.MaxLength = 5;
            this.txtStartOutcomeLetter.Name = "txtStartOutcomeLetter";
            this.txtStartOutcomeLetter.Size = new System.Drawing.Size(65, 23);
            this.txtStartOutcomeLetter.TabIndex = 9;
            this.txtStartOutcomeLetter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartOutcomeLetter_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(567, 211);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 16);
            this.label3.TabIndex = 20;
            this.label3.Text = "شماره شروع نامه صادره";
            // 
            // cmbKind
            // 
            this.cmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKind.FormattingEnabled = true;
            this.cmbKind.Items.AddRange(new object[] {
            "نامه وارده و صادره جداگانه",
            "نامه وارده و صادره با هم"});
            this.cmbKind.Location = new System.Drawing.Point(410, 146);
            this.cmbKind.Name = "cmbKind";
            this.cmbKind.Size = new System.Drawing.Size(151, 24);
            this.cmbKind.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(567, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 18;
            this.label2.Text = "روش شماره نامه";
            // 
            // txtDabirName
            // 
            this.txtDabirName.BackColor = System.Drawing.Color.White;
            this.txtDabirName.Location = new System.Drawing.Point(225, 54);
            this.txtDabirName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDabirName.Name = "txtDabirName";
            this.txtDabirName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDabirName.Size = new System.Drawing.Size(336, 23);
            this.txtDabirName.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(567, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 14;
            this.label7.Text = "نام دبيرخانه*";
            // 
            // generateLetterNoBS
            // 
            this.generateLetterNoBS.DataSource = typeof(SecretariatModel.GenerateLetterNoModel);
            // 
            // frmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 400);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grp);
            this.Name = "frmSetting";
            this.Text = "مشخصات دبيرخانه";
            this.Load += new System.EventHandler(this.frmSetting_Load);
            this.groupBox2.ResumeLayout(false);
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.generateLetterNoBS)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtStartIncomeLetter;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.TextBox txtDabirName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbKind;
        private System.Windows.Forms.TextBox txtStartOutcomeLetter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TxtDabirCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbSeperate;
        private System.Windows.Forms.Button btnDefualtSender;
        private System.Windows.Forms.TextBox txtDefualtSenderSemat;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnStructure;
        private System.Windows.Forms.TextBox txtDefualtReceiverSematID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.BindingSource generateLetterNoBS;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtLetterNo;
        private System.Windows.Forms.Label label4;
    }
}
