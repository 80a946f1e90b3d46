namespace Secretariat
{
    partial class frmManageRelation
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
            Janus.Windows.GridEX.GridEXLayout grdRelation_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbBaseTable = new System.Windows.Forms.ComboBox();
            this.cmbBaseColumn = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbRefTable = new System.Windows.Forms.ComboBox();
            this.cmbRefColumn = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grdRelation = new Janus.Windows.GridEX.GridEX();
            this.relationBS = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdRelation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.relationBS)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(560, 15);
            this.label1.Name = "label1";
            this.label1.Text = "جدول و ستون پایه :";
            // 
            // cmbBaseTable
            // 
            this.cmbBaseTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaseTable.Location = new System.Drawing.Point(300, 12);
            this.cmbBaseTable.Name = "cmbBaseTable";
            this.cmbBaseTable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbBaseTable.Size = new System.Drawing.Size(250, 24);
            this.cmbBaseTable.TabIndex = 0;
            this.cmbBaseTable.SelectedIndexChanged += new System.EventHandler(this.cmbBaseTable_SelectedIndexChanged);
            // 
            // cmbBaseColumn
            // 
            this.cmbBaseColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaseColumn.Location = new System.Drawing.Point(100, 12);
            this.cmbBaseColumn.Name = "cmbBaseColumn";
            this.cmbBaseColumn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbBaseColumn.Size = new System.Drawing.Size(190, 24);
            this.cmbBaseColumn.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(560, 47);
            this.label2.Name = "label2";
            this.label2.Text = "جدول و ستون مرتبط :";
            // 
            // cmbRefTable
            // 
            this.cmbRefTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRefTable.Location = new System.Drawing.Point(300, 44);
            this.cmbRefTable.Name = "cmbRefTable";
            this.cmbRefTable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbRefTable.Size = new System.Drawing.Size(250, 24);
            this.cmbRefTable.TabIndex = 2;
            this.cmbRefTable.SelectedIndexChanged += new System.EventHandler(this.cmbRefTable_SelectedIndexChanged);
            // 
            // cmbRefColumn
            // 
            this.cmbRefColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRefColumn.Location = new System.Drawing.Point(100, 44);
            this.cmbRefColumn.Name = "cmbRefColumn";
            this.cmbRefColumn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbRefColumn.Size = new System.Drawing.Size(190, 24);
            this.cmbRefColumn.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 56);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "جدید";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // grdRelation
            // 
            this.grdRelation.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdRelation.DataSource = this.relationBS;
            grdRelation_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\">" +
                "<Column0 ID=\"BaseTable\"><Caption>جدول پایه</Caption><DataMember>BaseTable</DataMember><Width>180</Width></Column0>" +
                "<Column1 ID=\"BaseColumn\"><Caption>ستون پایه</Caption><DataMember>BaseColumn</DataMember><Width>130</Width></Column1>" +
                "<Column2 ID=\"RefTable\"><Caption>جدول مرتبط</Caption><DataMember>RefTable</DataMember><Width>180</Width></Column2>" +
                "<Column3 ID=\"RefColumn\"><Caption>ستون مرتبط</Caption><DataMember>RefColumn</DataMember><Width>130</Width></Column3>" +
                "</Columns></RootTable></GridEXLayoutData>";
            this.grdRelation.DesignTimeLayout = grdRelation_DesignTimeLayout;
            this.grdRelation.GroupByBoxVisible = false;
            this.grdRelation.Location = new System.Drawing.Point(12, 80);
            this.grdRelation.Name = "grdRelation";
            this.grdRelation.Size = new System.Drawing.Size(676, 250);
            this.grdRelation.TabIndex = 5;
            this.grdRelation.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(605, 340);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(83, 26);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "حذف";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(516, 340);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 26);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "بستن";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmManageRelation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 378);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbBaseTable);
            this.Controls.Add(this.cmbBaseColumn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbRefTable);
            this.Controls.Add(this.cmbRefColumn);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.grdRelation);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmManageRelation";
            this.Text = "ارتباط جداول";
            ((System.ComponentModel.ISupportInitialize)(this.grdRelation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.relationBS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbBaseTable;
        private System.Windows.Forms.ComboBox cmbBaseColumn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbRefTable;
        private System.Windows.Forms.ComboBox cmbRefColumn;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private Janus.Windows.GridEX.GridEX grdRelation;
        private System.Windows.Forms.BindingSource relationBS;
    }
}
