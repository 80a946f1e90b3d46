namespace Secretariat
{
    partial class FormLookUpStructure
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
            Janus.Windows.GridEX.GridEXLayout grdReciveInner_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLookUpStructure));
            Janus.Windows.GridEX.GridEXLayout grdSend_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grdRecive_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.SendBS = new System.Windows.Forms.BindingSource(this.components);
            this.ReciveBS = new System.Windows.Forms.BindingSource(this.components);
            this.EmployBS = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grdReciveInner = new Janus.Windows.GridEX.GridEX();
            this.grdSend = new Janus.Windows.GridEX.GridEX();
            this.grdRecive = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.SendBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReciveBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmployBS)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdReciveInner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRecive)).BeginInit();
            this.SuspendLayout();
            // 
            // SendBS
            // 
            this.SendBS.DataSource = typeof(SecretariatModel.SecCanSendModel);
            // 
            // ReciveBS
            // 
            this.ReciveBS.DataSource = typeof(SecretariatModel.SecCanReciveModel);
            // 
            // EmployBS
            // 
            this.EmployBS.DataSource = typeof(ArgessPayrollModel.EmployModel);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnOk);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 440);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(660, 49);
            this.groupBox2.TabIndex = 35;
            this.groupBox2.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(559, 18);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 26);
            this.btnOk.TabIndex = 33;
            this.btnOk.Text = "انتخاب";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdReciveInner);
            this.groupBox1.Controls.Add(this.grdSend);
            this.groupBox1.Controls.Add(this.grdRecive);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(660, 445);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            // 
            // grdReciveInner
            // 
            this.grdReciveInner.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdReciveInner.ColumnAutoResize = true;
            this.grdReciveInner.DataSource = this.EmployBS;
            grdReciveInner_DesignTimeLayout.LayoutString = resources.GetString("grdReciveInner_DesignTimeLayout.LayoutString");
            this.grdReciveInner.DesignTimeLayout = grdReciveInner_DesignTimeLayout;
            this.grdReciveInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdReciveInner.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdReciveInner.GroupByBoxVisible = false;
            this.grdReciveInner.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdReciveInner.Location = new System.Drawing.Point(3, 19);
            this.grdReciveInner.Name = "grdReciveInner";
            this.grdReciveInner.RecordNavigator = true;
            this.grdReciveInner.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.grdReciveInner.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdReciveInner.RowHeaderContent = Janus.Windows.GridEX.RowHeaderContent.RowPosition;
            this.grdReciveInner.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdReciveInner.Size = new System.Drawing.Size(654, 423);
            this.grdReciveInner.TabIndex = 36;
            this.grdReciveInner.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.grdReciveInner.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdReciveInner.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.grdReciveInner.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.grdReciveInner.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.grdReciveInner.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.grdReciveInner.DoubleClick += new System.EventHandler(this.GrdReciveInner_DoubleClick);
            this.grdReciveInner.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdReciveInner_KeyDown);
            // 
            // grdSend
            // 
            this.grdSend.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdSend.ColumnAutoResize = true;
            this.grdSend.DataSource = this.SendBS;
            grdSend_DesignTimeLayout.LayoutString = resources.GetString("grdSend_DesignTimeLayout.LayoutString");
            this.grdSend.DesignTimeLayout = grdSend_DesignTimeLayout;
            this.grdSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSend.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdSend.GroupByBoxVisible = false;
            this.grdSend.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdSend.Location = new System.Drawing.Point(3, 19);
            this.grdSend.Name = "grdSend";
            this.grdSend.RecordNavigator = true;
            this.grdSend.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.grdSend.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdSend.RowHeaderContent = Janus.Windows.GridEX.RowHeaderContent.RowPosition;
            this.grdSend.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdSend.Size = new System.Drawing.Size(654, 423);
            this.grdSend.TabIndex = 28;
            this.grdSend.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.grdSend.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdSend.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.grdSend.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.grdSend.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.grdSend.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.grdSend.DoubleClick += new System.EventHandler(this.GrdSend_DoubleClick);
            this.grdSend.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdSend_KeyDown);
            // 
            // grdRecive
            // 
            this.grdRecive.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdRecive.ColumnAutoResize = true;
            this.grdRecive.DataSource = this.ReciveBS;
            grdRecive_DesignTimeLayout.LayoutString = resources.GetString("grdRecive_DesignTimeLayout.LayoutString");
            this.grdRecive.DesignTimeLayout = grdRecive_DesignTimeLayout;
            this.grdRecive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRecive.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdRecive.GroupByBoxVisible = false;
            this.grdRecive.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdRecive.Location = new System.Drawing.Point(3, 19);
            this.grdRecive.Name = "grdRecive";
            this.grdRecive.RecordNavigator = true;
            this.grdRecive.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.grdRecive.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdRecive.RowHeaderContent = Janus.Windows.GridEX.RowHeaderContent.RowPosition;
            this.grdRecive.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdRecive.Size = new System.Drawing.Size(654, 423);
            this.grdRecive.TabIndex = 27;
            this.grdRecive.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.grdRecive.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdRecive.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.grdRecive.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.grdRecive.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.grdRecive.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.grdRecive.DoubleClick += new System.EventHandler(this.GrdRecive_DoubleClick);
            this.grdRecive.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdRecive_KeyDown);
            // 
            // FormLookUpStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 489);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormLookUpStructure";
            this.Text = "انتخاب سمت و واحد سازماني";
            this.Load += new System.EventHandler(this.FormLookUpStructure_Load);
            ((System.ComponentModel.ISupportInitialize)(this.SendBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReciveBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmployBS)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdReciveInner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRecive)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.BindingSource ReciveBS;
        private System.Windows.Forms.BindingSource SendBS;
        private Janus.Windows.GridEX.GridEX grdRecive;
        private Janus.Windows.GridEX.GridEX grdSend;
        private System.Windows.Forms.BindingSource EmployBS;
        private Janus.Windows.GridEX.GridEX grdReciveInner;
    }
}
