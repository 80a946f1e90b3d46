namespace Secretariat
{
    partial class frmErjahGroupMasterMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErjahGroupMasterMain));
            Janus.Windows.GridEX.GridEXLayout grdErjahGroupMaster_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            grdErjahGroupMaster_DesignTimeLayout.LayoutString = resources.GetString("grdErjahGroupMaster_DesignTimeLayout.LayoutString");
            Janus.Windows.GridEX.GridEXLayout dgErjahGroupDetail_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            dgErjahGroupDetail_DesignTimeLayout.LayoutString = resources.GetString("dgErjahGroupDetail_DesignTimeLayout.LayoutString");
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnSubmit = new System.Windows.Forms.ToolStripButton();
            this.btnCancle = new System.Windows.Forms.ToolStripButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.grdErjahGroupMaster = new Janus.Windows.GridEX.GridEX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnAddMember = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteMember = new System.Windows.Forms.ToolStripButton();
            this.dgErjahGroupDetail = new Janus.Windows.GridEX.GridEX();
            this.erjahGroupMasterBS = new System.Windows.Forms.BindingSource(this.components);
            this.erjahGroupDetailBS = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdErjahGroupMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgErjahGroupDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erjahGroupMasterBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erjahGroupDetailBS)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnSubmit,
            this.btnCancle});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(560, 39);
            this.toolStrip1.Name = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd.Image = global::Secretariat.Properties.Resources.add;
            this.btnAdd.Text = "جديد";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.Name = "btnAdd";
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnEdit.Image = global::Secretariat.Properties.Resources.edit;
            this.btnEdit.Text = "اصلاح";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.Name = "btnEdit";
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnDelete.Image = global::Secretariat.Properties.Resources.delete;
            this.btnDelete.Text = "حذف";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Name = "btnDelete";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSubmit.Image = global::Secretariat.Properties.Resources.apply_f2;
            this.btnSubmit.Text = "تاييد";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.btnSubmit.Name = "btnSubmit";
            // 
            // btnCancle
            // 
            this.btnCancle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnCancle.Image = global::Secretariat.Properties.Resources.Cancel;
            this.btnCancle.Text = "انصراف";
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            this.btnCancle.Name = "btnCancle";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(470, 50);
            this.lblTitle.Text = "عنوان گروه";
            this.lblTitle.Name = "lblTitle";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(214, 47);
            this.txtTitle.MaxLength = 100;
            this.txtTitle.Size = new System.Drawing.Size(250, 23);
            this.txtTitle.TabIndex = 0;
            this.txtTitle.Name = "txtTitle";
            // 
            // grdErjahGroupMaster
            // 
            this.grdErjahGroupMaster.DataSource = this.erjahGroupMasterBS;
            this.grdErjahGroupMaster.DesignTimeLayout = grdErjahGroupMaster_DesignTimeLayout;
            this.grdErjahGroupMaster.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdErjahGroupMaster.GroupByBoxVisible = false;
            this.grdErjahGroupMaster.Location = new System.Drawing.Point(6, 76);
            this.grdErjahGroupMaster.Size = new System.Drawing.Size(548, 170);
            this.grdErjahGroupMaster.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdErjahGroupMaster.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdErjahGroupMaster.Name = "grdErjahGroupMaster";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgErjahGroupDetail);
            this.groupBox1.Controls.Add(this.toolStrip2);
            this.groupBox1.Location = new System.Drawing.Point(6, 250);
            this.groupBox1.Size = new System.Drawing.Size(548, 250);
            this.groupBox1.Text = "سمت های گروه";
            this.groupBox1.Name = "groupBox1";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddMember,
            this.btnDeleteMember});
            this.toolStrip2.Location = new System.Drawing.Point(0, 19);
            this.toolStrip2.Size = new System.Drawing.Size(542, 39);
            this.toolStrip2.Name = "toolStrip2";
            // 
            // btnAddMember
            // 
            this.btnAddMember.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAddMember.Image = global::Secretariat.Properties.Resources.addusers;
            this.btnAddMember.Text = "افزودن سمت";
            this.btnAddMember.Click += new System.EventHandler(this.btnAddMember_Click);
            this.btnAddMember.Name = "btnAddMember";
            // 
            // btnDeleteMember
            // 
            this.btnDeleteMember.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnDeleteMember.Image = global::Secretariat.Properties.Resources.delete;
            this.btnDeleteMember.Text = "حذف سمت";
            this.btnDeleteMember.Click += new System.EventHandler(this.btnDeleteMember_Click);
            this.btnDeleteMember.Name = "btnDeleteMember";
            // 
            // dgErjahGroupDetail
            // 
            this.dgErjahGroupDetail.DataSource = this.erjahGroupDetailBS;
            this.dgErjahGroupDetail.DesignTimeLayout = dgErjahGroupDetail_DesignTimeLayout;
            this.dgErjahGroupDetail.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.dgErjahGroupDetail.GroupByBoxVisible = false;
            this.dgErjahGroupDetail.Location = new System.Drawing.Point(6, 60);
            this.dgErjahGroupDetail.Size = new System.Drawing.Size(536, 184);
            this.dgErjahGroupDetail.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dgErjahGroupDetail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dgErjahGroupDetail.Name = "dgErjahGroupDetail";
            // 
            // erjahGroupMasterBS
            // 
            this.erjahGroupMasterBS.DataSource = typeof(SecretariatModel.ErjahGroupMasterModel);
            // 
            // erjahGroupDetailBS
            // 
            this.erjahGroupDetailBS.DataSource = typeof(SecretariatModel.ErjahGroupDetailModel);
            // 
            // frmErjahGroupMasterMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 506);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grdErjahGroupMaster);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmErjahGroupMasterMain";
            this.Text = "گروه های ارجاع";
            this.Load += new System.EventHandler(this.frmErjahGroupMasterMain_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdErjahGroupMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgErjahGroupDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erjahGroupMasterBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erjahGroupDetailBS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnSubmit;
        private System.Windows.Forms.ToolStripButton btnCancle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private Janus.Windows.GridEX.GridEX grdErjahGroupMaster;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnAddMember;
        private System.Windows.Forms.ToolStripButton btnDeleteMember;
        private Janus.Windows.GridEX.GridEX dgErjahGroupDetail;
        private System.Windows.Forms.BindingSource erjahGroupMasterBS;
        private System.Windows.Forms.BindingSource erjahGroupDetailBS;
    }
}
