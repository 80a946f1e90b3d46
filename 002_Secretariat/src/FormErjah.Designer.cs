namespace Secretariat
{
    partial class FormErjah
    {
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
            Janus.Windows.GridEX.GridEXLayout grdErjeh_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormErjah));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSelectFromGroup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnUndo = new System.Windows.Forms.ToolStripButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkAddToPeygiry = new System.Windows.Forms.CheckBox();
            this.grdErjeh = new Janus.Windows.GridEX.GridEX();
            this.txtExpireDate = new System.Windows.Forms.TextBox();
            this.ErjahBS = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdErjeh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErjahBS)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.toolStripSeparator12,
            this.btnSelectFromGroup,
            this.toolStripSeparator1,
            this.btnUndo});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(894, 55);
            this.toolStrip1.TabIndex = 28;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSave.Image = global::Secretariat.Properties.Resources.apply_f2;
            this.btnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(117, 52);
            this.btnSave.Text = "ذخیره و ارجاع";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 55);
            // 
            // btnSelectFromGroup
            // 
            this.btnSelectFromGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSelectFromGroup.Image = global::Secretariat.Properties.Resources.addusers;
            this.btnSelectFromGroup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSelectFromGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectFromGroup.Name = "btnSelectFromGroup";
            this.btnSelectFromGroup.Size = new System.Drawing.Size(134, 52);
            this.btnSelectFromGroup.Text = "انتخاب از گروه";
            this.btnSelectFromGroup.Click += new System.EventHandler(this.btnSelectFromGroup_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 55);
            // 
            // btnUndo
            // 
            this.btnUndo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnUndo.Image = global::Secretariat.Properties.Resources.Cancel;
            this.btnUndo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(80, 52);
            this.btnUndo.Text = "انصراف";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.chkAddToPeygiry);
            this.groupBox3.Controls.Add(this.grdErjeh);
            this.groupBox3.Controls.Add(this.txtExpireDate);
            this.groupBox3.Location = new System.Drawing.Point(0, 55);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(894, 348);
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            // 
            // chkAddToPeygiry
            // 
            this.chkAddToPeygiry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAddToPeygiry.AutoSize = true;
            this.chkAddToPeygiry.Location = new System.Drawing.Point(704, 22);
            this.chkAddToPeygiry.Name = "chkAddToPeygiry";
            this.chkAddToPeygiry.Size = new System.Drawing.Size(178, 20);
            this.chkAddToPeygiry.TabIndex = 31;
            this.chkAddToPeygiry.Text = "به لیست پیگیری اضافه گردد";
            this.chkAddToPeygiry.UseVisualStyleBackColor = true;
            // 
            // grdErjeh
            // 
            this.grdErjeh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdErjeh.AutoEdit = true;
            this.grdErjeh.DataSource = this.ErjahBS;
            this.grdErjeh.DefaultFilterRowComparison = Janus.Windows.GridEX.FilterConditionOperator.Contains;
            grdErjeh_DesignTimeLayout.LayoutString = resources.GetString("grdErjeh_DesignTimeLayout.LayoutString");
            this.grdErjeh.DesignTimeLayout = grdErjeh_DesignTimeLayout;
            this.grdErjeh.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.grdErjeh.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.grdErjeh.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdErjeh.GroupByBoxVisible = false;
            this.grdErjeh.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdErjeh.Location = new System.Drawing.Point(6, 48);
            this.grdErjeh.Name = "grdErjeh";
            this.grdErjeh.RecordNavigator = true;
            this.grdErjeh.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.grdErjeh.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdErjeh.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdErjeh.Size = new System.Drawing.Size(882, 294);
            this.grdErjeh.TabIndex = 30;
            this.grdErjeh.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.grdErjeh.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdErjeh.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdErjeh.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdErjeh.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdErjeh.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdErjeh.ColumnButtonClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this.grdErjeh_ColumnButtonClick);
            this.grdErjeh.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.grdErjeh_InitCustomEdit);
            this.grdErjeh.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.grdErjeh_EndCustomEdit);
            this.grdErjeh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdErjeh_KeyDown);
            // 
            // txtExpireDate
            // 
            this.txtExpireDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExpireDate.Location = new System.Drawing.Point(152, 163);
            this.txtExpireDate.MaxLength = 10;
            this.txtExpireDate.Name = "txtExpireDate";
            this.txtExpireDate.Size = new System.Drawing.Size(182, 23);
            this.txtExpireDate.TabIndex = 32;
            // 
            // ErjahBS
            // 
            this.ErjahBS.DataSource = typeof(SecretariatModel.ErjahModel);
            // 
            // FormErjah
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 407);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormErjah";
            this.Text = "ارجاع نامه";
            this.Load += new System.EventHandler(this.FormErjah_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormErjah_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdErjeh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErjahBS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton btnUndo;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.BindingSource ErjahBS;
        private System.Windows.Forms.CheckBox chkAddToPeygiry;
        public Janus.Windows.GridEX.GridEX grdErjeh;
        private System.Windows.Forms.ToolStripButton btnSelectFromGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TextBox txtExpireDate;
    }
}
