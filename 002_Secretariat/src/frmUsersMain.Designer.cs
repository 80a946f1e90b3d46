namespace Secretariat
{
    partial class frmUsersMain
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
            Janus.Windows.GridEX.GridEXLayout grdPerson_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUsersMain));
            Janus.Windows.GridEX.GridEXLayout GrdPersonal_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.grdPerson = new Janus.Windows.GridEX.GridEX();
            this.UsersBS = new System.Windows.Forms.BindingSource(this.components);
            this.bsUserKartabl = new System.Windows.Forms.BindingSource(this.components);
            this.GrdPersonal = new Janus.Windows.GridEX.GridEX();
            this.bsEmployToUser = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDeleteStructure = new System.Windows.Forms.Button();
            this.btnAddStructure = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsersBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUserKartabl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdPersonal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEmployToUser)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(724, 39);
            this.toolStrip1.TabIndex = 25;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnExit.Image = global::Secretariat.Properties.Resources.Cancel;
            this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(68, 36);
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // grdPerson
            // 
            this.grdPerson.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPerson.DataSource = this.UsersBS;
            grdPerson_DesignTimeLayout.LayoutString = resources.GetString("grdPerson_DesignTimeLayout.LayoutString");
            this.grdPerson.DesignTimeLayout = grdPerson_DesignTimeLayout;
            this.grdPerson.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.grdPerson.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdPerson.GroupByBoxVisible = false;
            this.grdPerson.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdPerson.Location = new System.Drawing.Point(12, 42);
            this.grdPerson.Name = "grdPerson";
            this.grdPerson.RecordNavigator = true;
            this.grdPerson.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.grdPerson.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdPerson.RowHeaderContent = Janus.Windows.GridEX.RowHeaderContent.RowPosition;
            this.grdPerson.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdPerson.Size = new System.Drawing.Size(700, 141);
            this.grdPerson.TabIndex = 26;
            this.grdPerson.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.grdPerson.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdPerson.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.grdPerson.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPerson.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPerson.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // UsersBS
            // 
            this.UsersBS.DataSource = typeof(SecretariatModel.UserModel);
            // 
            // bsUserKartabl
            // 
            this.bsUserKartabl.DataSource = typeof(SecretariatModel.UserKartablModel);
            // 
            // GrdPersonal
            // 
            this.GrdPersonal.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.GrdPersonal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdPersonal.DataSource = this.bsEmployToUser;
            GrdPersonal_DesignTimeLayout.LayoutString = resources.GetString("GrdPersonal_DesignTimeLayout.LayoutString");
            this.GrdPersonal.DesignTimeLayout = GrdPersonal_DesignTimeLayout;
            this.GrdPersonal.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.GrdPersonal.GroupByBoxVisible = false;
            this.GrdPersonal.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.GrdPersonal.Location = new System.Drawing.Point(6, 54);
            this.GrdPersonal.Name = "GrdPersonal";
            this.GrdPersonal.RecordNavigator = true;
            this.GrdPersonal.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.GrdPersonal.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.GrdPersonal.RowHeaderContent = Janus.Windows.GridEX.RowHeaderContent.RowPosition;
            this.GrdPersonal.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.GrdPersonal.Size = new System.Drawing.Size(688, 163);
            this.GrdPersonal.TabIndex = 28;
            this.GrdPersonal.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.GrdPersonal.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.GrdPersonal.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.GrdPersonal.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.GrdPersonal.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.GrdPersonal.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // bsEmployToUser
            // 
            this.bsEmployToUser.DataSource = typeof(SecretariatModel.EmployToUserModel);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnDeleteStructure);
            this.groupBox2.Controls.Add(this.btnAddStructure);
            this.groupBox2.Controls.Add(this.GrdPersonal);
            this.groupBox2.Location = new System.Drawing.Point(12, 189);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(700, 223);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "پرسنل";
            // 
            // btnDeleteStructure
            // 
            this.btnDeleteStructure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteStructure.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteStructure.Image")));
            this.btnDeleteStructure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteStructure.Location = new System.Drawing.Point(496, 22);
            this.btnDeleteStructure.Name = "btnDeleteStructure";
            this.btnDeleteStructure.Size = new System.Drawing.Size(83, 26);
            this.btnDeleteStructure.TabIndex = 31;
            this.btnDeleteStructure.Text = "حذف";
            this.btnDeleteStructure.UseVisualStyleBackColor = true;
            this.btnDeleteStructure.Click += new System.EventHandler(this.btnDeleteStructure_Click);
            // 
            // btnAddStructure
            // 
            this.btnAddStructure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddStructure.Image = global::Secretariat.Properties.Resources.wznew;
            this.btnAddStructure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddStructure.Location = new System.Drawing.Point(585, 22);
            this.btnAddStructure.Name = "btnAddStructure";
            this.btnAddStructure.Size = new System.Drawing.Size(83, 26);
            this.btnAddStructure.TabIndex = 30;
            this.btnAddStructure.Text = "جدید";
            this.btnAddStructure.UseVisualStyleBackColor = true;
            this.btnAddStructure.Click += new System.EventHandler(this.btnAddStructure_Click);
            // 
            // frmUsersMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(724, 419);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.grdPerson);
            this.MaximizeBox = true;
            this.Name = "frmUsersMain";
            this.Text = "تعریف کارتابل";
            this.Load += new System.EventHandler(this.frmUsersMain_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsersBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUserKartabl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdPersonal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEmployToUser)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private Janus.Windows.GridEX.GridEX grdPerson;
        private System.Windows.Forms.BindingSource UsersBS;
        private Janus.Windows.GridEX.GridEX GrdPersonal;
        private System.Windows.Forms.BindingSource bsUserKartabl;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnDeleteStructure;
        private System.Windows.Forms.Button btnAddStructure;
        private System.Windows.Forms.ToolStripButton btnExit;
        private System.Windows.Forms.BindingSource bsEmployToUser;
    }
}
