namespace Secretariat.Messages
{
    partial class FormMessageGroupMasterMain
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
            Janus.Windows.GridEX.GridEXLayout dgMessageGroupDetail_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMessageGroupMasterMain));
            Janus.Windows.GridEX.GridEXLayout grdMessageGroupMaster_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgMessageGroupDetail = new Janus.Windows.GridEX.GridEX();
            this.userBS = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.editMemberOfGroup = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteMember = new System.Windows.Forms.ToolStripButton();
            this.grdMessageGroupMaster = new Janus.Windows.GridEX.GridEX();
            this.messageGroupMasterBS = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSelectAll = new System.Windows.Forms.ToolStripButton();
            this.btnNoSelect = new System.Windows.Forms.ToolStripButton();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.btnSubmit = new System.Windows.Forms.ToolStripButton();
            this.btnCancle = new System.Windows.Forms.ToolStripButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMessageGroupDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBS)).BeginInit();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMessageGroupMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.messageGroupMasterBS)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dgMessageGroupDetail);
            this.groupBox1.Controls.Add(this.toolStrip2);
            this.groupBox1.Location = new System.Drawing.Point(9, 252);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(751, 282);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // dgMessageGroupDetail
            // 
            this.dgMessageGroupDetail.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dgMessageGroupDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMessageGroupDetail.DataSource = this.userBS;
            this.dgMessageGroupDetail.DefaultFilterRowComparison = Janus.Windows.GridEX.FilterConditionOperator.Contains;
            dgMessageGroupDetail_DesignTimeLayout.LayoutString = resources.GetString("dgMessageGroupDetail_DesignTimeLayout.LayoutString");
            this.dgMessageGroupDetail.DesignTimeLayout = dgMessageGroupDetail_DesignTimeLayout;
            this.dgMessageGroupDetail.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.dgMessageGroupDetail.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.dgMessageGroupDetail.GroupByBoxVisible = false;
            this.dgMessageGroupDetail.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.dgMessageGroupDetail.Location = new System.Drawing.Point(9, 65);
            this.dgMessageGroupDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgMessageGroupDetail.Name = "dgMessageGroupDetail";
            this.dgMessageGroupDetail.RecordNavigator = true;
            this.dgMessageGroupDetail.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.dgMessageGroupDetail.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.dgMessageGroupDetail.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgMessageGroupDetail.Size = new System.Drawing.Size(732, 210);
            this.dgMessageGroupDetail.TabIndex = 24;
            this.dgMessageGroupDetail.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dgMessageGroupDetail.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.dgMessageGroupDetail.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.dgMessageGroupDetail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dgMessageGroupDetail.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dgMessageGroupDetail.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // userBS
            // 
            this.userBS.DataSource = typeof(SecretariatModel.UserModel);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editMemberOfGroup,
            this.btnDeleteMember});
            this.toolStrip2.Location = new System.Drawing.Point(3, 19);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(745, 39);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // editMemberOfGroup
            // 
            this.editMemberOfGroup.Image = global::Secretariat.Properties.Resources.edit;
            this.editMemberOfGroup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editMemberOfGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editMemberOfGroup.Name = "editMemberOfGroup";
            this.editMemberOfGroup.Size = new System.Drawing.Size(141, 36);
            this.editMemberOfGroup.Text = "ویرایش اعضای گروه";
            this.editMemberOfGroup.Click += new System.EventHandler(this.editMemberOfGroup_Click);
            // 
            // btnDeleteMember
            // 
            this.btnDeleteMember.Image = global::Secretariat.Properties.Resources.delete;
            this.btnDeleteMember.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeleteMember.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteMember.Name = "btnDeleteMember";
            this.btnDeleteMember.Size = new System.Drawing.Size(68, 36);
            this.btnDeleteMember.Text = "حذف";
            this.btnDeleteMember.Click += new System.EventHandler(this.btnDeleteMember_Click);
            // 
            // grdMessageGroupMaster
            // 
            this.grdMessageGroupMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdMessageGroupMaster.DataSource = this.messageGroupMasterBS;
            this.grdMessageGroupMaster.DefaultFilterRowComparison = Janus.Windows.GridEX.FilterConditionOperator.Contains;
            grdMessageGroupMaster_DesignTimeLayout.LayoutString = resources.GetString("grdMessageGroupMaster_DesignTimeLayout.LayoutString");
            this.grdMessageGroupMaster.DesignTimeLayout = grdMessageGroupMaster_DesignTimeLayout;
            this.grdMessageGroupMaster.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.grdMessageGroupMaster.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdMessageGroupMaster.GroupByBoxVisible = false;
            this.grdMessageGroupMaster.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdMessageGroupMaster.Location = new System.Drawing.Point(9, 51);
            this.grdMessageGroupMaster.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdMessageGroupMaster.Name = "grdMessageGroupMaster";
            this.grdMessageGroupMaster.RecordNavigator = true;
            this.grdMessageGroupMaster.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.grdMessageGroupMaster.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdMessageGroupMaster.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdMessageGroupMaster.Size = new System.Drawing.Size(751, 194);
            this.grdMessageGroupMaster.TabIndex = 26;
            this.grdMessageGroupMaster.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.grdMessageGroupMaster.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdMessageGroupMaster.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.grdMessageGroupMaster.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdMessageGroupMaster.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdMessageGroupMaster.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // messageGroupMasterBS
            // 
            this.messageGroupMasterBS.DataSource = typeof(SecretariatModel.MessageGroupMasterModel);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSelectAll,
            this.btnNoSelect,
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnView,
            this.btnSubmit,
            this.btnCancle});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(772, 39);
            this.toolStrip1.TabIndex = 25;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Image = global::Secretariat.Properties.Resources.chked;
            this.btnSelectAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(101, 36);
            this.btnSelectAll.Text = "انتخاب همه";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnNoSelect
            // 
            this.btnNoSelect.Image = global::Secretariat.Properties.Resources.Unchked;
            this.btnNoSelect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNoSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNoSelect.Name = "btnNoSelect";
            this.btnNoSelect.Size = new System.Drawing.Size(100, 36);
            this.btnNoSelect.Text = "عدم انتخاب";
            this.btnNoSelect.Click += new System.EventHandler(this.btnNoSelect_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::Secretariat.Properties.Resources.add;
            this.btnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(68, 36);
            this.btnAdd.Text = "جدید";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Image = global::Secretariat.Properties.Resources.edit;
            this.btnEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(71, 36);
            this.btnEdit.Text = "اصلاح";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::Secretariat.Properties.Resources.delete;
            this.btnDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(68, 36);
            this.btnDelete.Text = "حذف";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnView
            // 
            this.btnView.Image = global::Secretariat.Properties.Resources.magnifying_glass1;
            this.btnView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(87, 36);
            this.btnView.Text = "مشاهده";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Image = global::Secretariat.Properties.Resources.apply_f2;
            this.btnSubmit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSubmit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(64, 36);
            this.btnSubmit.Text = "تایید";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.Image = global::Secretariat.Properties.Resources.Cancel;
            this.btnCancle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCancle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(76, 36);
            this.btnCancle.Text = "انصراف";
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // FormMessageGroupMasterMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 543);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grdMessageGroupMaster);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormMessageGroupMasterMain";
            this.Text = "انواع گروه ها برای پیام";
            this.Load += new System.EventHandler(this.FormMessageGroupMasterMain_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMessageGroupDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBS)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMessageGroupMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.messageGroupMasterBS)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnSubmit;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnNoSelect;
        private System.Windows.Forms.GroupBox groupBox1;
        private Janus.Windows.GridEX.GridEX dgMessageGroupDetail;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton editMemberOfGroup;
        private System.Windows.Forms.ToolStripButton btnDeleteMember;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnSelectAll;
        private System.Windows.Forms.ToolStripButton btnView;
        private Janus.Windows.GridEX.GridEX grdMessageGroupMaster;
        private System.Windows.Forms.ToolStripButton btnCancle;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.BindingSource userBS;
        private System.Windows.Forms.BindingSource messageGroupMasterBS;
    }
}
