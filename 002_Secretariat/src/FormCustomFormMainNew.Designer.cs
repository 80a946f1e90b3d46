namespace Secretariat
{
    partial class FormCustomFormMainNew
    {
        public SecretariatModel.SecCustomFormsModel SecCustomForms { get; set; }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCustomFormMainNew));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBoxTop1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnApprove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnReject = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btnHistory = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAttachedFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnErjah = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEghdam = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnBaygani = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnBayganiMovaghat = new System.Windows.Forms.ToolStripButton();
            this.groupBoxBtn = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtReceiver = new System.Windows.Forms.TextBox();
            this.btnSearchReceiver = new System.Windows.Forms.Button();
            this.txtReceiverPers = new System.Windows.Forms.TextBox();
            this.btnSearchReceiverPers = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxReciver = new System.Windows.Forms.GroupBox();
            this.groupBox3.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBoxBtn.SuspendLayout();
            this.groupBoxReciver.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Sabt.png");
            this.imageList1.Images.SetKeyName(1, "Taeid.png");
            this.imageList1.Images.SetKeyName(2, "Rad.png");
            this.imageList1.Images.SetKeyName(3, "Tasvib.png");
            this.imageList1.Images.SetKeyName(4, "Exit.png");
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBoxTop1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 46);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox3.Size = new System.Drawing.Size(854, 448);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // groupBoxTop1
            // 
            this.groupBoxTop1.AutoScroll = true;
            this.groupBoxTop1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBoxTop1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTop1.Location = new System.Drawing.Point(0, 16);
            this.groupBoxTop1.Name = "groupBoxTop1";
            this.groupBoxTop1.Size = new System.Drawing.Size(854, 432);
            this.groupBoxTop1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Azure;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnApprove,
            this.toolStripSeparator7,
            this.btnReject,
            this.toolStripSeparator8,
            this.btnHistory,
            this.toolStripSeparator1,
            this.btnAttachedFile,
            this.toolStripSeparator6,
            this.btnErjah,
            this.toolStripSeparator2,
            this.btnEghdam,
            this.toolStripSeparator3,
            this.btnBaygani,
            this.toolStripSeparator4,
            this.btnBayganiMovaghat});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(854, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // btnApprove
            // 
            this.btnApprove.AutoSize = false;
            this.btnApprove.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnApprove.Image = global::Secretariat.Properties.Resources.apply_f2;
            this.btnApprove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(70, 25);
            this.btnApprove.Text = "ارسال";
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.AutoSize = false;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // btnReject
            // 
            this.btnReject.AutoSize = false;
            this.btnReject.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnReject.Image = global::Secretariat.Properties.Resources.Cancel;
            this.btnReject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(70, 25);
            this.btnReject.Text = "انصراف";
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.AutoSize = false;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // btnHistory
            // 
            this.btnHistory.AutoSize = false;
            this.btnHistory.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnHistory.Image = global::Secretariat.Properties.Resources.attach_f21;
            this.btnHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(64, 25);
            this.btnHistory.Text = "تاريخچه";
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAttachedFile
            // 
            this.btnAttachedFile.AutoSize = false;
            this.btnAttachedFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAttachedFile.Image = global::Secretariat.Properties.Resources.attach_f2;
            this.btnAttachedFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAttachedFile.Name = "btnAttachedFile";
            this.btnAttachedFile.Size = new System.Drawing.Size(114, 25);
            this.btnAttachedFile.Text = "F3 مدارک پیوست";
            this.btnAttachedFile.Click += new System.EventHandler(this.btnAttachedFile_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.AutoSize = false;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // btnErjah
            // 
            this.btnErjah.AutoSize = false;
            this.btnErjah.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnErjah.Image = global::Secretariat.Properties.Resources.Cancel;
            this.btnErjah.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnErjah.Name = "btnErjah";
            this.btnErjah.Size = new System.Drawing.Size(74, 25);
            this.btnErjah.Text = "F4 ارجاع ";
            this.btnErjah.Click += new System.EventHandler(this.btnErjah_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AutoSize = false;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnEghdam
            // 
            this.btnEghdam.AutoSize = false;
            this.btnEghdam.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnEghdam.Image = global::Secretariat.Properties.Resources.edit;
            this.btnEghdam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEghdam.Name = "btnEghdam";
            this.btnEghdam.Size = new System.Drawing.Size(91, 25);
            this.btnEghdam.Text = "F5 ثبت اقدام";
            this.btnEghdam.Click += new System.EventHandler(this.btnEghdam_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AutoSize = false;
            this.toolStripSeparator3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnBaygani
            // 
            this.btnBaygani.AutoSize = false;
            this.btnBaygani.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnBaygani.Image = global::Secretariat.Properties.Resources.Danload;
            this.btnBaygani.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBaygani.Name = "btnBaygani";
            this.btnBaygani.Size = new System.Drawing.Size(79, 25);
            this.btnBaygani.Text = "F7 بايگاني";
            this.btnBaygani.Click += new System.EventHandler(this.btnBaygani_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.AutoSize = false;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // btnBayganiMovaghat
            // 
            this.btnBayganiMovaghat.AutoSize = false;
            this.btnBayganiMovaghat.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnBayganiMovaghat.Image = global::Secretariat.Properties.Resources.Bime;
            this.btnBayganiMovaghat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBayganiMovaghat.Name = "btnBayganiMovaghat";
            this.btnBayganiMovaghat.Size = new System.Drawing.Size(93, 25);
            this.btnBayganiMovaghat.Text = "بایگانی موقت";
            this.btnBayganiMovaghat.Click += new System.EventHandler(this.btnBayganiMovaghat_Click);
            // 
            // groupBoxBtn
            // 
            this.groupBoxBtn.Controls.Add(this.btnCancel);
            this.groupBoxBtn.Controls.Add(this.btnOk);
            this.groupBoxBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxBtn.Location = new System.Drawing.Point(0, 494);
            this.groupBoxBtn.Name = "groupBoxBtn";
            this.groupBoxBtn.Size = new System.Drawing.Size(854, 42);
            this.groupBoxBtn.TabIndex = 3;
            this.groupBoxBtn.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(673, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 26);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(762, 14);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 26);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "ذخیره";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(786, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 16);
            this.label2.TabIndex = 40;
            this.label2.Text = "گيرنده *";
            // 
            // txtReceiver
            // 
            this.txtReceiver.BackColor = System.Drawing.Color.White;
            this.txtReceiver.Location = new System.Drawing.Point(495, 16);
            this.txtReceiver.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReceiver.Name = "txtReceiver";
            this.txtReceiver.ReadOnly = true;
            this.txtReceiver.Size = new System.Drawing.Size(285, 23);
            this.txtReceiver.TabIndex = 1;
            // 
            // btnSearchReceiver
            // 
            this.btnSearchReceiver.Location = new System.Drawing.Point(460, 16);
            this.btnSearchReceiver.Name = "btnSearchReceiver";
            this.btnSearchReceiver.Size = new System.Drawing.Size(28, 23);
            this.btnSearchReceiver.TabIndex = 0;
            this.btnSearchReceiver.Text = "...";
            this.btnSearchReceiver.UseVisualStyleBackColor = true;
            this.btnSearchReceiver.Click += new System.EventHandler(this.btnSearchReceiver_Click);
            // 
            // txtReceiverPers
            // 
            this.txtReceiverPers.BackColor = System.Drawing.Color.White;
            this.txtReceiverPers.Location = new System.Drawing.Point(45, 16);
            this.txtReceiverPers.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReceiverPers.Name = "txtReceiverPers";
            this.txtReceiverPers.ReadOnly = true;
            this.txtReceiverPers.Size = new System.Drawing.Size(237, 23);
            this.txtReceiverPers.TabIndex = 2;
            this.txtReceiverPers.Visible = false;
            // 
            // btnSearchReceiverPers
            // 
            this.btnSearchReceiverPers.Location = new System.Drawing.Point(11, 16);
            this.btnSearchReceiverPers.Name = "btnSearchReceiverPers";
            this.btnSearchReceiverPers.Size = new System.Drawing.Size(28, 23);
            this.btnSearchReceiverPers.TabIndex = 3;
            this.btnSearchReceiverPers.Text = "...";
            this.btnSearchReceiverPers.UseVisualStyleBackColor = true;
            this.btnSearchReceiverPers.Visible = false;
            this.btnSearchReceiverPers.Click += new System.EventHandler(this.btnSearchReceiverPers_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(288, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 16);
            this.label1.TabIndex = 41;
            this.label1.Text = "(شخص)گيرنده";
            this.label1.Visible = false;
            // 
            // groupBoxReciver
            // 
            this.groupBoxReciver.Controls.Add(this.label1);
            this.groupBoxReciver.Controls.Add(this.btnSearchReceiverPers);
            this.groupBoxReciver.Controls.Add(this.txtReceiverPers);
            this.groupBoxReciver.Controls.Add(this.btnSearchReceiver);
            this.groupBoxReciver.Controls.Add(this.txtReceiver);
            this.groupBoxReciver.Controls.Add(this.label2);
            this.groupBoxReciver.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxReciver.Location = new System.Drawing.Point(0, 0);
            this.groupBoxReciver.Name = "groupBoxReciver";
            this.groupBoxReciver.Size = new System.Drawing.Size(854, 46);
            this.groupBoxReciver.TabIndex = 1;
            this.groupBoxReciver.TabStop = false;
            // 
            // FormCustomFormMainNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 536);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBoxReciver);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBoxBtn);
            this.Name = "FormCustomFormMainNew";
            this.Text = "ایجاد جدید";
            this.Load += new System.EventHandler(this.FormCustomFormMainNew_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCustomFormMainNew_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBoxBtn.ResumeLayout(false);
            this.groupBoxReciver.ResumeLayout(false);
            this.groupBoxReciver.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel groupBoxTop1;
        private System.Windows.Forms.GroupBox groupBoxBtn;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnHistory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnAttachedFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btnErjah;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnEghdam;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnBaygani;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnBayganiMovaghat;
        private System.Windows.Forms.ToolStripButton btnApprove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton btnReject;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtReceiver;
        private System.Windows.Forms.Button btnSearchReceiver;
        private System.Windows.Forms.TextBox txtReceiverPers;
        private System.Windows.Forms.Button btnSearchReceiverPers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxReciver;

    }
}
