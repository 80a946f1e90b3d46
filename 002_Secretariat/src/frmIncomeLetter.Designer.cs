namespace Secretariat
{
    partial class frmIncomeLetter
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
            this.grpLetter = new System.Windows.Forms.GroupBox();
            this.lblLetterNo = new System.Windows.Forms.Label();
            this.txtLetterNo = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.btnSubject = new System.Windows.Forms.Button();
            this.lblSender = new System.Windows.Forms.Label();
            this.txtSender = new System.Windows.Forms.TextBox();
            this.btnSender = new System.Windows.Forms.Button();
            this.lblReceiver = new System.Windows.Forms.Label();
            this.txtReceiver = new System.Windows.Forms.TextBox();
            this.btnReceiver = new System.Windows.Forms.Button();
            this.lblKelase = new System.Windows.Forms.Label();
            this.txtKelase = new System.Windows.Forms.TextBox();
            this.btnKelase = new System.Windows.Forms.Button();
            this.lblDocumentDesc = new System.Windows.Forms.Label();
            this.txtDocumentDesc = new System.Windows.Forms.TextBox();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.lblDabirDate = new System.Windows.Forms.Label();
            this.txtDabirDate = new System.Windows.Forms.TextBox();
            this.lblLetterDate = new System.Windows.Forms.Label();
            this.txtLetterDate = new System.Windows.Forms.TextBox();
            this.lblResponseExpire = new System.Windows.Forms.Label();
            this.txtResponseExpire = new System.Windows.Forms.TextBox();
            this.lblEmergence = new System.Windows.Forms.Label();
            this.cmbEmergence = new System.Windows.Forms.ComboBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.lblAtf = new System.Windows.Forms.Label();
            this.txtAtf = new System.Windows.Forms.TextBox();
            this.lblPeyro = new System.Windows.Forms.Label();
            this.txtPeyro = new System.Windows.Forms.TextBox();
            this.lblCheckideh = new System.Windows.Forms.Label();
            this.txtCheckideh = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpLetter.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLetter
            // 
            this.grpLetter.Location = new System.Drawing.Point(8, 4);
            this.grpLetter.Size = new System.Drawing.Size(624, 324);
            this.grpLetter.TabIndex = 0;
            this.grpLetter.TabStop = false;
            this.grpLetter.Controls.Add(this.lblLetterNo);
            this.grpLetter.Controls.Add(this.txtLetterNo);
            this.grpLetter.Controls.Add(this.lblSubject);
            this.grpLetter.Controls.Add(this.txtSubject);
            this.grpLetter.Controls.Add(this.btnSubject);
            this.grpLetter.Controls.Add(this.lblSender);
            this.grpLetter.Controls.Add(this.txtSender);
            this.grpLetter.Controls.Add(this.btnSender);
            this.grpLetter.Controls.Add(this.lblReceiver);
            this.grpLetter.Controls.Add(this.txtReceiver);
            this.grpLetter.Controls.Add(this.btnReceiver);
            this.grpLetter.Controls.Add(this.lblKelase);
            this.grpLetter.Controls.Add(this.txtKelase);
            this.grpLetter.Controls.Add(this.btnKelase);
            this.grpLetter.Controls.Add(this.lblDocumentDesc);
            this.grpLetter.Controls.Add(this.txtDocumentDesc);
            this.grpLetter.Controls.Add(this.btnTemplate);
            this.grpLetter.Controls.Add(this.lblDabirDate);
            this.grpLetter.Controls.Add(this.txtDabirDate);
            this.grpLetter.Controls.Add(this.lblLetterDate);
            this.grpLetter.Controls.Add(this.txtLetterDate);
            this.grpLetter.Controls.Add(this.lblResponseExpire);
            this.grpLetter.Controls.Add(this.txtResponseExpire);
            this.grpLetter.Controls.Add(this.lblEmergence);
            this.grpLetter.Controls.Add(this.cmbEmergence);
            this.grpLetter.Controls.Add(this.lblCategory);
            this.grpLetter.Controls.Add(this.cmbCategory);
            this.grpLetter.Controls.Add(this.lblAtf);
            this.grpLetter.Controls.Add(this.txtAtf);
            this.grpLetter.Controls.Add(this.lblPeyro);
            this.grpLetter.Controls.Add(this.txtPeyro);
            this.grpLetter.Controls.Add(this.lblCheckideh);
            this.grpLetter.Controls.Add(this.txtCheckideh);
            this.grpLetter.Name = "grpLetter";
            // 
            // lblLetterNo
            // 
            this.lblLetterNo.AutoSize = true;
            this.lblLetterNo.Location = new System.Drawing.Point(545, 19);
            this.lblLetterNo.Text = "شماره نامه";
            this.lblLetterNo.Name = "lblLetterNo";
            // 
            // txtLetterNo
            // 
            this.txtLetterNo.Location = new System.Drawing.Point(340, 16);
            this.txtLetterNo.Size = new System.Drawing.Size(195, 23);
            this.txtLetterNo.TabIndex = 0;
            this.txtLetterNo.ReadOnly = true;
            this.txtLetterNo.BackColor = System.Drawing.Color.White;
            this.txtLetterNo.Name = "txtLetterNo";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(545, 51);
            this.lblSubject.Text = "موضوع*";
            this.lblSubject.Name = "lblSubject";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(340, 48);
            this.txtSubject.Size = new System.Drawing.Size(195, 23);
            this.txtSubject.TabIndex = 1;
            this.txtSubject.ReadOnly = true;
            this.txtSubject.BackColor = System.Drawing.Color.White;
            this.txtSubject.Name = "txtSubject";
            // 
            // btnSubject
            // 
            this.btnSubject.Location = new System.Drawing.Point(308, 48);
            this.btnSubject.Size = new System.Drawing.Size(28, 24);
            this.btnSubject.TabIndex = 2;
            this.btnSubject.Text = "...";
            this.btnSubject.UseVisualStyleBackColor = true;
            this.btnSubject.Click += new System.EventHandler(this.btnSubject_Click);
            this.btnSubject.Name = "btnSubject";
            // 
            // lblSender
            // 
            this.lblSender.AutoSize = true;
            this.lblSender.Location = new System.Drawing.Point(545, 83);
            this.lblSender.Text = "فرستنده*";
            this.lblSender.Name = "lblSender";
            // 
            // txtSender
            // 
            this.txtSender.Location = new System.Drawing.Point(340, 80);
            this.txtSender.Size = new System.Drawing.Size(195, 23);
            this.txtSender.TabIndex = 3;
            this.txtSender.ReadOnly = true;
            this.txtSender.BackColor = System.Drawing.Color.White;
            this.txtSender.Name = "txtSender";
            // 
            // btnSender
            // 
            this.btnSender.Location = new System.Drawing.Point(308, 80);
            this.btnSender.Size = new System.Drawing.Size(28, 24);
            this.btnSender.TabIndex = 4;
            this.btnSender.Text = "...";
            this.btnSender.UseVisualStyleBackColor = true;
            this.btnSender.Click += new System.EventHandler(this.btnSender_Click);
            this.btnSender.Name = "btnSender";
            // 
            // lblReceiver
            // 
            this.lblReceiver.AutoSize = true;
            this.lblReceiver.Location = new System.Drawing.Point(545, 115);
            this.lblReceiver.Text = "گيرنده*";
            this.lblReceiver.Name = "lblReceiver";
            // 
            // txtReceiver
            // 
            this.txtReceiver.Location = new System.Drawing.Point(340, 112);
            this.txtReceiver.Size = new System.Drawing.Size(195, 23);
            this.txtReceiver.TabIndex = 5;
            this.txtReceiver.ReadOnly = true;
            this.txtReceiver.BackColor = System.Drawing.Color.White;
            this.txtReceiver.Name = "txtReceiver";
            // 
            // btnReceiver
            // 
            this.btnReceiver.Location = new System.Drawing.Point(308, 112);
            this.btnReceiver.Size = new System.Drawing.Size(28, 24);
            this.btnReceiver.TabIndex = 6;
            this.btnReceiver.Text = "...";
            this.btnReceiver.UseVisualStyleBackColor = true;
            this.btnReceiver.Click += new System.EventHandler(this.btnReceiver_Click);
            this.btnReceiver.Name = "btnReceiver";
            // 
            // lblKelase
            // 
            this.lblKelase.AutoSize = true;
            this.lblKelase.Location = new System.Drawing.Point(545, 147);
            this.lblKelase.Text = "كلاسه";
            this.lblKelase.Name = "lblKelase";
            // 
            // txtKelase
            // 
            this.txtKelase.Location = new System.Drawing.Point(340, 144);
            this.txtKelase.Size = new System.Drawing.Size(195, 23);
            this.txtKelase.TabIndex = 7;
            this.txtKelase.ReadOnly = true;
            this.txtKelase.BackColor = System.Drawing.Color.White;
            this.txtKelase.Name = "txtKelase";
            // 
            // btnKelase
            // 
            this.btnKelase.Location = new System.Drawing.Point(308, 144);
            this.btnKelase.Size = new System.Drawing.Size(28, 24);
            this.btnKelase.TabIndex = 8;
            this.btnKelase.Text = "...";
            this.btnKelase.UseVisualStyleBackColor = true;
            this.btnKelase.Click += new System.EventHandler(this.btnKelase_Click);
            this.btnKelase.Name = "btnKelase";
            // 
            // lblDocumentDesc
            // 
            this.lblDocumentDesc.AutoSize = true;
            this.lblDocumentDesc.Location = new System.Drawing.Point(545, 179);
            this.lblDocumentDesc.Text = "عنوان نامه*";
            this.lblDocumentDesc.Name = "lblDocumentDesc";
            // 
            // txtDocumentDesc
            // 
            this.txtDocumentDesc.Location = new System.Drawing.Point(340, 176);
            this.txtDocumentDesc.Size = new System.Drawing.Size(195, 23);
            this.txtDocumentDesc.TabIndex = 9;
            this.txtDocumentDesc.MaxLength = 150;
            this.txtDocumentDesc.Name = "txtDocumentDesc";
            // 
            // btnTemplate
            // 
            this.btnTemplate.Location = new System.Drawing.Point(340, 208);
            this.btnTemplate.Size = new System.Drawing.Size(195, 24);
            this.btnTemplate.TabIndex = 10;
            this.btnTemplate.Text = "از روی الگو";
            this.btnTemplate.UseVisualStyleBackColor = true;
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            this.btnTemplate.Name = "btnTemplate";
            // 
            // lblDabirDate
            // 
            this.lblDabirDate.AutoSize = true;
            this.lblDabirDate.Location = new System.Drawing.Point(225, 19);
            this.lblDabirDate.Text = "تاريخ ثبت";
            this.lblDabirDate.Name = "lblDabirDate";
            // 
            // txtDabirDate
            // 
            this.txtDabirDate.Location = new System.Drawing.Point(20, 16);
            this.txtDabirDate.Size = new System.Drawing.Size(200, 23);
            this.txtDabirDate.TabIndex = 11;
            this.txtDabirDate.ReadOnly = true;
            this.txtDabirDate.BackColor = System.Drawing.Color.White;
            this.txtDabirDate.Name = "txtDabirDate";
            // 
            // lblLetterDate
            // 
            this.lblLetterDate.AutoSize = true;
            this.lblLetterDate.Location = new System.Drawing.Point(225, 51);
            this.lblLetterDate.Text = "تاريخ نامه";
            this.lblLetterDate.Name = "lblLetterDate";
            // 
            // txtLetterDate
            // 
            this.txtLetterDate.Location = new System.Drawing.Point(20, 48);
            this.txtLetterDate.Size = new System.Drawing.Size(200, 23);
            this.txtLetterDate.TabIndex = 12;
            this.txtLetterDate.MaxLength = 10;
            this.txtLetterDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDate_KeyPress);
            this.txtLetterDate.Name = "txtLetterDate";
            // 
            // lblResponseExpire
            // 
            this.lblResponseExpire.AutoSize = true;
            this.lblResponseExpire.Location = new System.Drawing.Point(225, 83);
            this.lblResponseExpire.Text = "مهلت پاسخ";
            this.lblResponseExpire.Name = "lblResponseExpire";
            // 
            // txtResponseExpire
            // 
            this.txtResponseExpire.Location = new System.Drawing.Point(20, 80);
            this.txtResponseExpire.Size = new System.Drawing.Size(200, 23);
            this.txtResponseExpire.TabIndex = 13;
            this.txtResponseExpire.MaxLength = 10;
            this.txtResponseExpire.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDate_KeyPress);
            this.txtResponseExpire.Name = "txtResponseExpire";
            // 
            // lblEmergence
            // 
            this.lblEmergence.AutoSize = true;
            this.lblEmergence.Location = new System.Drawing.Point(225, 115);
            this.lblEmergence.Text = "فوريت";
            this.lblEmergence.Name = "lblEmergence";
            // 
            // cmbEmergence
            // 
            this.cmbEmergence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmergence.Items.AddRange(new object[] {
            "عادی",
            "فوری",
            "خيلی فوری"});
            this.cmbEmergence.Location = new System.Drawing.Point(20, 112);
            this.cmbEmergence.Size = new System.Drawing.Size(200, 24);
            this.cmbEmergence.TabIndex = 14;
            this.cmbEmergence.Name = "cmbEmergence";
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(225, 147);
            this.lblCategory.Text = "طبقه بندی";
            this.lblCategory.Name = "lblCategory";
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.Items.AddRange(new object[] {
            "عادی",
            "محرمانه",
            "سری"});
            this.cmbCategory.Location = new System.Drawing.Point(20, 144);
            this.cmbCategory.Size = new System.Drawing.Size(200, 24);
            this.cmbCategory.TabIndex = 15;
            this.cmbCategory.Name = "cmbCategory";
            // 
            // lblAtf
            // 
            this.lblAtf.AutoSize = true;
            this.lblAtf.Location = new System.Drawing.Point(225, 179);
            this.lblAtf.Text = "عطف";
            this.lblAtf.Name = "lblAtf";
            // 
            // txtAtf
            // 
            this.txtAtf.Location = new System.Drawing.Point(20, 176);
            this.txtAtf.Size = new System.Drawing.Size(200, 23);
            this.txtAtf.TabIndex = 16;
            this.txtAtf.MaxLength = 50;
            this.txtAtf.Name = "txtAtf";
            // 
            // lblPeyro
            // 
            this.lblPeyro.AutoSize = true;
            this.lblPeyro.Location = new System.Drawing.Point(225, 211);
            this.lblPeyro.Text = "پيرو";
            this.lblPeyro.Name = "lblPeyro";
            // 
            // txtPeyro
            // 
            this.txtPeyro.Location = new System.Drawing.Point(20, 208);
            this.txtPeyro.Size = new System.Drawing.Size(200, 23);
            this.txtPeyro.TabIndex = 17;
            this.txtPeyro.MaxLength = 50;
            this.txtPeyro.Name = "txtPeyro";
            // 
            // lblCheckideh
            // 
            this.lblCheckideh.AutoSize = true;
            this.lblCheckideh.Location = new System.Drawing.Point(545, 245);
            this.lblCheckideh.Text = "چكيده";
            this.lblCheckideh.Name = "lblCheckideh";
            // 
            // txtCheckideh
            // 
            this.txtCheckideh.Location = new System.Drawing.Point(20, 242);
            this.txtCheckideh.TabIndex = 18;
            this.txtCheckideh.Multiline = true;
            this.txtCheckideh.Size = new System.Drawing.Size(515, 70);
            this.txtCheckideh.MaxLength = 1000;
            this.txtCheckideh.Name = "txtCheckideh";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(549, 336);
            this.btnOk.Size = new System.Drawing.Size(83, 28);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "تاييد";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnOk.Name = "btnOk";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(460, 336);
            this.btnCancel.Size = new System.Drawing.Size(83, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            // 
            // frmIncomeLetter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 372);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpLetter);
            this.Name = "frmIncomeLetter";
            this.Text = "نامه";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.grpLetter.ResumeLayout(false);
            this.grpLetter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpLetter;
        private System.Windows.Forms.Label lblLetterNo;
        private System.Windows.Forms.TextBox txtLetterNo;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Button btnSubject;
        private System.Windows.Forms.Label lblSender;
        private System.Windows.Forms.TextBox txtSender;
        private System.Windows.Forms.Button btnSender;
        private System.Windows.Forms.Label lblReceiver;
        private System.Windows.Forms.TextBox txtReceiver;
        private System.Windows.Forms.Button btnReceiver;
        private System.Windows.Forms.Label lblKelase;
        private System.Windows.Forms.TextBox txtKelase;
        private System.Windows.Forms.Button btnKelase;
        private System.Windows.Forms.Label lblDocumentDesc;
        private System.Windows.Forms.TextBox txtDocumentDesc;
        private System.Windows.Forms.Button btnTemplate;
        private System.Windows.Forms.Label lblDabirDate;
        private System.Windows.Forms.TextBox txtDabirDate;
        private System.Windows.Forms.Label lblLetterDate;
        private System.Windows.Forms.TextBox txtLetterDate;
        private System.Windows.Forms.Label lblResponseExpire;
        private System.Windows.Forms.TextBox txtResponseExpire;
        private System.Windows.Forms.Label lblEmergence;
        private System.Windows.Forms.ComboBox cmbEmergence;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Label lblAtf;
        private System.Windows.Forms.TextBox txtAtf;
        private System.Windows.Forms.Label lblPeyro;
        private System.Windows.Forms.TextBox txtPeyro;
        private System.Windows.Forms.Label lblCheckideh;
        private System.Windows.Forms.TextBox txtCheckideh;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}

