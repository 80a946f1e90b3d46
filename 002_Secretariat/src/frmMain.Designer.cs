namespace Secretariat
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            Janus.Windows.GridEX.GridEXLayout grdKartabl_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grdForms_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuInnerLetter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNews = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSmsReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasicInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMessageGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryBuilder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChartReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGaugeReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSheetRange = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabKartabl = new System.Windows.Forms.TabPage();
            this.grdKartabl = new Janus.Windows.GridEX.GridEX();
            this.kartablBS = new System.Windows.Forms.BindingSource(this.components);
            this.pnlKartabl = new System.Windows.Forms.FlowLayoutPanel();
            this.btnErjah = new System.Windows.Forms.Button();
            this.btnBaygani = new System.Windows.Forms.Button();
            this.btnActivity = new System.Windows.Forms.Button();
            this.tabForms = new System.Windows.Forms.TabPage();
            this.grdForms = new Janus.Windows.GridEX.GridEX();
            this.formsBS = new System.Windows.Forms.BindingSource(this.components);
            this.pnlForms = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNewForm = new System.Windows.Forms.Button();
            this.btnFields = new System.Windows.Forms.Button();
            this.btnRecords = new System.Windows.Forms.Button();
            this.tabTree = new System.Windows.Forms.TabPage();
            this.tvPages = new System.Windows.Forms.TreeView();
            this.pnlTree = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddBranch = new System.Windows.Forms.Button();
            this.btnRenameBranch = new System.Windows.Forms.Button();
            this.btnDeleteBranch = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabKartabl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdKartabl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kartablBS)).BeginInit();
            this.tabForms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdForms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formsBS)).BeginInit();
            this.tabTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInnerLetter,
            this.mnuNews,
            this.mnuSmsReport,
            this.mnuTools,
            this.mnuBasicInfo,
            this.mnuUsers,
            this.mnuMessageGroups,
            this.mnuQueryBuilder,
            this.mnuSheetRange,
            this.mnuExit});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(884, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mnuInnerLetter
            // 
            this.mnuInnerLetter.Name = "mnuInnerLetter";
            this.mnuInnerLetter.Text = "نامه های داخلی";
            this.mnuInnerLetter.Click += new System.EventHandler(this.mnuInnerLetter_Click);
            // 
            // mnuNews
            // 
            this.mnuNews.Name = "mnuNews";
            this.mnuNews.Text = "درختواره كاربر";
            this.mnuNews.Click += new System.EventHandler(this.mnuNews_Click);
            // 
            // mnuSmsReport
            // 
            this.mnuSmsReport.Name = "mnuSmsReport";
            this.mnuSmsReport.Text = "گزارش پيامك ها";
            this.mnuSmsReport.Click += new System.EventHandler(this.mnuSmsReport_Click);
            // 
            // mnuTools
            // 
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Text = "ابزارها";
            this.mnuTools.Click += new System.EventHandler(this.mnuTools_Click);
            // 
            // mnuBasicInfo
            // 
            this.mnuBasicInfo.Name = "mnuBasicInfo";
            this.mnuBasicInfo.Text = "اطلاعات پايه";
            this.mnuBasicInfo.Click += new System.EventHandler(this.mnuBasicInfo_Click);
            // 
            // mnuUsers
            // 
            this.mnuUsers.Name = "mnuUsers";
            this.mnuUsers.Text = "كاربران";
            this.mnuUsers.Click += new System.EventHandler(this.mnuUsers_Click);
            // 
            // mnuMessageGroups
            // 
            this.mnuMessageGroups.Name = "mnuMessageGroups";
            this.mnuMessageGroups.Text = "گروه های پيام";
            this.mnuMessageGroups.Click += new System.EventHandler(this.mnuMessageGroups_Click);
            // 
            // mnuQueryBuilder
            // 
            this.mnuQueryBuilder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrintReport,
            this.mnuChartReport,
            this.mnuGaugeReport});
            this.mnuQueryBuilder.Name = "mnuQueryBuilder";
            this.mnuQueryBuilder.Text = "گزارش ساز";
            // 
            // mnuPrintReport
            // 
            this.mnuPrintReport.Name = "mnuPrintReport";
            this.mnuPrintReport.Text = "گزارش جدولی";
            this.mnuPrintReport.Click += new System.EventHandler(this.mnuPrintReport_Click);
            // 
            // mnuChartReport
            // 
            this.mnuChartReport.Name = "mnuChartReport";
            this.mnuChartReport.Text = "گزارش نمودار گرافیکی";
            this.mnuChartReport.Click += new System.EventHandler(this.mnuChartReport_Click);
            // 
            // mnuGaugeReport
            // 
            this.mnuGaugeReport.Name = "mnuGaugeReport";
            this.mnuGaugeReport.Text = "گزارش نمودار عقربه ای";
            this.mnuGaugeReport.Click += new System.EventHandler(this.mnuGaugeReport_Click);
            // 
            // mnuSheetRange
            // 
            this.mnuSheetRange.Name = "mnuSheetRange";
            this.mnuSheetRange.Text = "فرم های كاربر";
            this.mnuSheetRange.Click += new System.EventHandler(this.mnuSheetRange_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "خروج";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabKartabl);
            this.tabMain.Controls.Add(this.tabForms);
            this.tabMain.Controls.Add(this.tabTree);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 24);
            this.tabMain.Name = "tabMain";
            this.tabMain.RightToLeftLayout = true;
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(884, 537);
            this.tabMain.TabIndex = 1;
            // 
            // tabKartabl
            // 
            this.tabKartabl.Controls.Add(this.grdKartabl);
            this.tabKartabl.Controls.Add(this.pnlKartabl);
            this.tabKartabl.Location = new System.Drawing.Point(4, 25);
            this.tabKartabl.Name = "tabKartabl";
            this.tabKartabl.Size = new System.Drawing.Size(876, 508);
            this.tabKartabl.TabIndex = 0;
            this.tabKartabl.Text = "كارتابل";
            // 
            // grdKartabl
            // 
            this.grdKartabl.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdKartabl.ColumnAutoResize = true;
            this.grdKartabl.DataSource = this.kartablBS;
            grdKartabl_DesignTimeLayout.LayoutString = resources.GetString("grdKartabl_DesignTimeLayout.LayoutString");
            this.grdKartabl.DesignTimeLayout = grdKartabl_DesignTimeLayout;
            this.grdKartabl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdKartabl.Name = "grdKartabl";
            this.grdKartabl.TabIndex = 0;
            // 
            // kartablBS
            // 
            this.kartablBS.DataSource = typeof(SecretariatModel.ErjahModel);
            // 
            // pnlKartabl
            // 
            this.pnlKartabl.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnErjah,
            this.btnBaygani,
            this.btnActivity});
            this.pnlKartabl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlKartabl.Name = "pnlKartabl";
            this.pnlKartabl.Size = new System.Drawing.Size(876, 40);
            this.pnlKartabl.TabIndex = 1;
            // 
            // btnErjah
            // 
            this.btnErjah.Name = "btnErjah";
            this.btnErjah.Size = new System.Drawing.Size(100, 30);
            this.btnErjah.TabIndex = 0;
            this.btnErjah.Text = "ارجاع";
            this.btnErjah.UseVisualStyleBackColor = true;
            this.btnErjah.Click += new System.EventHandler(this.btnErjah_Click);
            // 
            // btnBaygani
            // 
            this.btnBaygani.Name = "btnBaygani";
            this.btnBaygani.Size = new System.Drawing.Size(100, 30);
            this.btnBaygani.TabIndex = 1;
            this.btnBaygani.Text = "بايگانی";
            this.btnBaygani.UseVisualStyleBackColor = true;
            this.btnBaygani.Click += new System.EventHandler(this.btnBaygani_Click);
            // 
            // btnActivity
            // 
            this.btnActivity.Name = "btnActivity";
            this.btnActivity.Size = new System.Drawing.Size(100, 30);
            this.btnActivity.TabIndex = 2;
            this.btnActivity.Text = "فرم ارجاع";
            this.btnActivity.UseVisualStyleBackColor = true;
            this.btnActivity.Click += new System.EventHandler(this.btnActivity_Click);
            // 
            // tabForms
            // 
            this.tabForms.Controls.Add(this.grdForms);
            this.tabForms.Controls.Add(this.pnlForms);
            this.tabForms.Location = new System.Drawing.Point(4, 25);
            this.tabForms.Name = "tabForms";
            this.tabForms.Size = new System.Drawing.Size(876, 508);
            this.tabForms.TabIndex = 1;
            this.tabForms.Text = "فرم های من";
            // 
            // grdForms
            // 
            this.grdForms.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdForms.ColumnAutoResize = true;
            this.grdForms.DataSource = this.formsBS;
            grdForms_DesignTimeLayout.LayoutString = resources.GetString("grdForms_DesignTimeLayout.LayoutString");
            this.grdForms.DesignTimeLayout = grdForms_DesignTimeLayout;
            this.grdForms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdForms.Name = "grdForms";
            this.grdForms.TabIndex = 0;
            // 
            // formsBS
            // 
            this.formsBS.DataSource = typeof(SecretariatModel.SecCustomFormToUserModel);
            // 
            // pnlForms
            // 
            this.pnlForms.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnNewForm,
            this.btnFields,
            this.btnRecords});
            this.pnlForms.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlForms.Name = "pnlForms";
            this.pnlForms.Size = new System.Drawing.Size(876, 40);
            this.pnlForms.TabIndex = 1;
            // 
            // btnNewForm
            // 
            this.btnNewForm.Name = "btnNewForm";
            this.btnNewForm.Size = new System.Drawing.Size(100, 30);
            this.btnNewForm.TabIndex = 0;
            this.btnNewForm.Text = "فرم جديد";
            this.btnNewForm.UseVisualStyleBackColor = true;
            this.btnNewForm.Click += new System.EventHandler(this.btnNewForm_Click);
            // 
            // btnFields
            // 
            this.btnFields.Name = "btnFields";
            this.btnFields.Size = new System.Drawing.Size(100, 30);
            this.btnFields.TabIndex = 1;
            this.btnFields.Text = "فيلد جديد";
            this.btnFields.UseVisualStyleBackColor = true;
            this.btnFields.Click += new System.EventHandler(this.btnFields_Click);
            // 
            // btnRecords
            // 
            this.btnRecords.Name = "btnRecords";
            this.btnRecords.Size = new System.Drawing.Size(100, 30);
            this.btnRecords.TabIndex = 2;
            this.btnRecords.Text = "سوابق فرم";
            this.btnRecords.UseVisualStyleBackColor = true;
            this.btnRecords.Click += new System.EventHandler(this.btnRecords_Click);
            // 
            // tabTree
            // 
            this.tabTree.Controls.Add(this.tvPages);
            this.tabTree.Controls.Add(this.pnlTree);
            this.tabTree.Location = new System.Drawing.Point(4, 25);
            this.tabTree.Name = "tabTree";
            this.tabTree.Size = new System.Drawing.Size(876, 508);
            this.tabTree.TabIndex = 2;
            this.tabTree.Text = "درختواره";
            // 
            // tvPages
            // 
            this.tvPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvPages.Name = "tvPages";
            this.tvPages.TabIndex = 0;
            this.tvPages.HideSelection = false;
            this.tvPages.RightToLeftLayout = true;
            // 
            // pnlTree
            // 
            this.pnlTree.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnAddBranch,
            this.btnRenameBranch,
            this.btnDeleteBranch});
            this.pnlTree.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new System.Drawing.Size(876, 40);
            this.pnlTree.TabIndex = 1;
            // 
            // btnAddBranch
            // 
            this.btnAddBranch.Name = "btnAddBranch";
            this.btnAddBranch.Size = new System.Drawing.Size(100, 30);
            this.btnAddBranch.TabIndex = 0;
            this.btnAddBranch.Text = "شاخه جديد";
            this.btnAddBranch.UseVisualStyleBackColor = true;
            this.btnAddBranch.Click += new System.EventHandler(this.btnAddBranch_Click);
            // 
            // btnRenameBranch
            // 
            this.btnRenameBranch.Name = "btnRenameBranch";
            this.btnRenameBranch.Size = new System.Drawing.Size(100, 30);
            this.btnRenameBranch.TabIndex = 1;
            this.btnRenameBranch.Text = "تغيير نام";
            this.btnRenameBranch.UseVisualStyleBackColor = true;
            this.btnRenameBranch.Click += new System.EventHandler(this.btnRenameBranch_Click);
            // 
            // btnDeleteBranch
            // 
            this.btnDeleteBranch.Name = "btnDeleteBranch";
            this.btnDeleteBranch.Size = new System.Drawing.Size(100, 30);
            this.btnDeleteBranch.TabIndex = 2;
            this.btnDeleteBranch.Text = "حذف شاخه";
            this.btnDeleteBranch.UseVisualStyleBackColor = true;
            this.btnDeleteBranch.Click += new System.EventHandler(this.btnDeleteBranch_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(227, 241, 254);
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "دبيرخانه";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabKartabl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdKartabl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kartablBS)).EndInit();
            this.tabForms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdForms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formsBS)).EndInit();
            this.tabTree.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuInnerLetter;
        private System.Windows.Forms.ToolStripMenuItem mnuNews;
        private System.Windows.Forms.ToolStripMenuItem mnuSmsReport;
        private System.Windows.Forms.ToolStripMenuItem mnuTools;
        private System.Windows.Forms.ToolStripMenuItem mnuBasicInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuUsers;
        private System.Windows.Forms.ToolStripMenuItem mnuMessageGroups;
        private System.Windows.Forms.ToolStripMenuItem mnuQueryBuilder;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintReport;
        private System.Windows.Forms.ToolStripMenuItem mnuChartReport;
        private System.Windows.Forms.ToolStripMenuItem mnuGaugeReport;
        private System.Windows.Forms.ToolStripMenuItem mnuSheetRange;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabKartabl;
        private Janus.Windows.GridEX.GridEX grdKartabl;
        private System.Windows.Forms.BindingSource kartablBS;
        private System.Windows.Forms.FlowLayoutPanel pnlKartabl;
        private System.Windows.Forms.Button btnErjah;
        private System.Windows.Forms.Button btnBaygani;
        private System.Windows.Forms.Button btnActivity;
        private System.Windows.Forms.TabPage tabForms;
        private Janus.Windows.GridEX.GridEX grdForms;
        private System.Windows.Forms.BindingSource formsBS;
        private System.Windows.Forms.FlowLayoutPanel pnlForms;
        private System.Windows.Forms.Button btnNewForm;
        private System.Windows.Forms.Button btnFields;
        private System.Windows.Forms.Button btnRecords;
        private System.Windows.Forms.TabPage tabTree;
        private System.Windows.Forms.TreeView tvPages;
        private System.Windows.Forms.FlowLayoutPanel pnlTree;
        private System.Windows.Forms.Button btnAddBranch;
        private System.Windows.Forms.Button btnRenameBranch;
        private System.Windows.Forms.Button btnDeleteBranch;
    }
}
