namespace Secretariat
{
    partial class frmBasicInfoMenu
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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Menu1 = new System.Windows.Forms.ToolStrip();
            this.btnSubject = new System.Windows.Forms.ToolStripButton();
            this.btnKelase = new System.Windows.Forms.ToolStripButton();
            this.btnStructure = new System.Windows.Forms.ToolStripButton();
            this.btnResultPurSuit = new System.Windows.Forms.ToolStripButton();
            this.btnSendReceive = new System.Windows.Forms.ToolStripButton();
            this.btnPerson = new System.Windows.Forms.ToolStripButton();
            this.btnDocument = new System.Windows.Forms.ToolStripButton();
            this.btnTemplate = new System.Windows.Forms.ToolStripButton();
            this.btnEghdam = new System.Windows.Forms.ToolStripButton();
            this.btnSettings = new System.Windows.Forms.ToolStripButton();
            this.Menu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Menu1
            // 
            this.Menu1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Menu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSubject,
            this.btnKelase,
            this.btnStructure,
            this.btnResultPurSuit,
            this.btnSendReceive,
            this.btnPerson,
            this.btnDocument,
            this.btnTemplate,
            this.btnEghdam,
            this.btnSettings});
            this.Menu1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.Menu1.Location = new System.Drawing.Point(0, 0);
            this.Menu1.Name = "Menu1";
            this.Menu1.Size = new System.Drawing.Size(299, 540);
            this.Menu1.TabIndex = 0;
            this.Menu1.Text = "toolStrip1";
            // 
            // btnSubject
            // 
            this.btnSubject.AutoSize = false;
            this.btnSubject.Image = global::Secretariat.Properties.Resources.attach_f2;
            this.btnSubject.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSubject.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSubject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSubject.Name = "btnSubject";
            this.btnSubject.Size = new System.Drawing.Size(297, 48);
            this.btnSubject.Text = "موضوعات";
            this.btnSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSubject.Click += new System.EventHandler(this.btnSubject_Click);
            // 
            // btnKelase
            // 
            this.btnKelase.AutoSize = false;
            this.btnKelase.Image = global::Secretariat.Properties.Resources.Bime;
            this.btnKelase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKelase.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnKelase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnKelase.Name = "btnKelase";
            this.btnKelase.Size = new System.Drawing.Size(297, 48);
            this.btnKelase.Text = "كلاسه هاي بايگاني";
            this.btnKelase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKelase.Click += new System.EventHandler(this.btnKelase_Click);
            // 
            // btnStructure
            // 
            this.btnStructure.AutoSize = false;
            this.btnStructure.Image = global::Secretariat.Properties.Resources.Tarikhche;
            this.btnStructure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStructure.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnStructure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStructure.Name = "btnStructure";
            this.btnStructure.Size = new System.Drawing.Size(297, 48);
            this.btnStructure.Text = "ساختار سازماني";
            this.btnStructure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStructure.Click += new System.EventHandler(this.btnStructure_Click);
            // 
            // btnResultPurSuit
            // 
            this.btnResultPurSuit.AutoSize = false;
            this.btnResultPurSuit.Image = global::Secretariat.Properties.Resources.edit_f2;
            this.btnResultPurSuit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnResultPurSuit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnResultPurSuit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnResultPurSuit.Name = "btnResultPurSuit";
            this.btnResultPurSuit.Size = new System.Drawing.Size(297, 48);
            this.btnResultPurSuit.Text = "نتايج پيگيري";
            this.btnResultPurSuit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnResultPurSuit.Click += new System.EventHandler(this.btnResultPurSuit_Click);
            // 
            // btnSendReceive
            // 
            this.btnSendReceive.AutoSize = false;
            this.btnSendReceive.Image = global::Secretariat.Properties.Resources.Macros;
            this.btnSendReceive.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSendReceive.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSendReceive.ImageTransparentColor = System.Drawing.Color.Black;
            this.btnSendReceive.Name = "btnSendReceive";
            this.btnSendReceive.Size = new System.Drawing.Size(297, 48);
            this.btnSendReceive.Text = "نحوه دريافت و ارسال نامه";
            this.btnSendReceive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSendReceive.Click += new System.EventHandler(this.btnSendReceive_Click);
            // 
            // btnPerson
            // 
            this.btnPerson.AutoSize = false;
            this.btnPerson.Image = global::Secretariat.Properties.Resources.help_f2;
            this.btnPerson.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPerson.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPerson.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPerson.Name = "btnPerson";
            this.btnPerson.Size = new System.Drawing.Size(297, 48);
            this.btnPerson.Text = "تعريف اشخاص";
            this.btnPerson.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPerson.Click += new System.EventHandler(this.btnPerson_Click);
            // 
            // btnDocument
            // 
            this.btnDocument.AutoSize = false;
            this.btnDocument.Image = global::Secretariat.Properties.Resources.attach_f21;
            this.btnDocument.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDocument.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDocument.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDocument.Name = "btnDocument";
            this.btnDocument.Size = new System.Drawing.Size(297, 48);
            this.btnDocument.Text = "انواع مدارك پيوست";
            this.btnDocument.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDocument.Click += new System.EventHandler(this.btnDocument_Click);
            // 
            // btnTemplate
            // 
            this.btnTemplate.AutoSize = false;
            this.btnTemplate.Image = global::Secretariat.Properties.Resources.address_f2;
            this.btnTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemplate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTemplate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(297, 48);
            this.btnTemplate.Text = "تعريف الگو";
            this.btnTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // btnEghdam
            // 
            this.btnEghdam.AutoSize = false;
            this.btnEghdam.Image = global::Secretariat.Properties.Resources.add;
            this.btnEghdam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEghdam.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEghdam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEghdam.Name = "btnEghdam";
            this.btnEghdam.Size = new System.Drawing.Size(297, 48);
            this.btnEghdam.Text = "انواع اقدام";
            this.btnEghdam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEghdam.Click += new System.EventHandler(this.btnEghdam_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.AutoSize = false;
            this.btnSettings.Image = global::Secretariat.Properties.Resources.Darman;
            this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSettings.ImageTransparentColor = System.Drawing.Color.Black;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(297, 48);
            this.btnSettings.Text = "تنظيمات دبيرخانه";
            this.btnSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // frmBasicInfoMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(299, 520);
            this.Controls.Add(this.Menu1);
            this.Name = "frmBasicInfoMenu";
            this.Opacity = 0.2D;
            this.Text = "اطلاعات پايه";
            this.Menu1.ResumeLayout(false);
            this.Menu1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStrip Menu1;
        private System.Windows.Forms.ToolStripButton btnSubject;
        private System.Windows.Forms.ToolStripButton btnKelase;
        private System.Windows.Forms.ToolStripButton btnStructure;
        private System.Windows.Forms.ToolStripButton btnResultPurSuit;
        private System.Windows.Forms.ToolStripButton btnSendReceive;
        private System.Windows.Forms.ToolStripButton btnPerson;
        private System.Windows.Forms.ToolStripButton btnDocument;
        private System.Windows.Forms.ToolStripButton btnTemplate;
        private System.Windows.Forms.ToolStripButton btnEghdam;
        private System.Windows.Forms.ToolStripButton btnSettings;
    }
}
