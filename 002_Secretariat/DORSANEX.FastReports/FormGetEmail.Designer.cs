namespace DORSANEX.FastReports
{
    partial class FormGetEmail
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtFirstEmail = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSecondEmail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSenderEmail = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(330, 18);
            this.label1.Name = "label1";
            this.label1.Text = "گیرنده :";
            // 
            // txtFirstEmail
            // 
            this.txtFirstEmail.Location = new System.Drawing.Point(12, 15);
            this.txtFirstEmail.Name = "txtFirstEmail";
            this.txtFirstEmail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFirstEmail.Size = new System.Drawing.Size(310, 23);
            this.txtFirstEmail.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(330, 51);
            this.label2.Name = "label2";
            this.label2.Text = "رونوشت مخفی :";
            // 
            // txtSecondEmail
            // 
            this.txtSecondEmail.Location = new System.Drawing.Point(12, 48);
            this.txtSecondEmail.Name = "txtSecondEmail";
            this.txtSecondEmail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSecondEmail.Size = new System.Drawing.Size(310, 23);
            this.txtSecondEmail.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(330, 84);
            this.label3.Name = "label3";
            this.label3.Text = "فرستنده :";
            // 
            // txtSenderEmail
            // 
            this.txtSenderEmail.Location = new System.Drawing.Point(12, 81);
            this.txtSenderEmail.Name = "txtSenderEmail";
            this.txtSenderEmail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSenderEmail.Size = new System.Drawing.Size(310, 23);
            this.txtSenderEmail.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(330, 117);
            this.label4.Name = "label4";
            this.label4.Text = "موضوع :";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(12, 114);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(310, 23);
            this.txtSubject.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(330, 150);
            this.label5.Name = "label5";
            this.label5.Text = "متن :";
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(12, 147);
            this.txtText.Name = "txtText";
            this.txtText.Multiline = true;
            this.txtText.Size = new System.Drawing.Size(310, 90);
            this.txtText.TabIndex = 4;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(329, 247);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 26);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "تاييد";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(240, 247);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 26);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormGetEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 287);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFirstEmail);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSecondEmail);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSenderEmail);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGetEmail";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ارسال گزارش با ایمیل";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFirstEmail;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSecondEmail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSenderEmail;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
