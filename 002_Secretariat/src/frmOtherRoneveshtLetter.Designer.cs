namespace Secretariat
{
    partial class frmOtherRoneveshtLetter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOtherRoneveshtLetter));
            Janus.Windows.GridEX.GridEXLayout grdOther_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            grdOther_DesignTimeLayout.LayoutString = resources.GetString("grdOther_DesignTimeLayout.LayoutString");
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.grdOther = new Janus.Windows.GridEX.GridEX();
            this.OtherBS = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtherBS)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnDelete,
            this.btnCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(520, 39);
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
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnDelete.Image = global::Secretariat.Properties.Resources.delete;
            this.btnDelete.Text = "حذف";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Name = "btnDelete";
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnCancel.Image = global::Secretariat.Properties.Resources.Cancel;
            this.btnCancel.Text = "بازگشت";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Name = "btnCancel";
            // 
            // grdOther
            // 
            this.grdOther.DataSource = this.OtherBS;
            this.grdOther.DesignTimeLayout = grdOther_DesignTimeLayout;
            this.grdOther.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdOther.GroupByBoxVisible = false;
            this.grdOther.Location = new System.Drawing.Point(6, 45);
            this.grdOther.Size = new System.Drawing.Size(508, 300);
            this.grdOther.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdOther.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdOther.Name = "grdOther";
            // 
            // OtherBS
            // 
            this.OtherBS.DataSource = typeof(SecretariatModel.OtherSendRecLetterModel);
            // 
            // frmOtherRoneveshtLetter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 352);
            this.Controls.Add(this.grdOther);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOtherRoneveshtLetter";
            this.Text = "ساير گيرندگان نامه";
            this.Load += new System.EventHandler(this.frmOtherRoneveshtLetter_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtherBS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnCancel;
        private Janus.Windows.GridEX.GridEX grdOther;
        private System.Windows.Forms.BindingSource OtherBS;
    }
}
