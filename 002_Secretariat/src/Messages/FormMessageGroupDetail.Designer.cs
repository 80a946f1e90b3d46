namespace Secretariat.Messages
{
    partial class FormMessageGroupDetail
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
            Janus.Windows.GridEX.GridEXLayout grdUsers_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.grdUsers = new Janus.Windows.GridEX.GridEX();
            this.userBS = new System.Windows.Forms.BindingSource(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBS)).BeginInit();
            this.SuspendLayout();
            // 
            // grdUsers
            // 
            this.grdUsers.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdUsers.DataSource = this.userBS;
            grdUsers_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\">" +
                "<Column0 ID=\"Check\"><Caption>انتخاب</Caption><ActAsSelector>True</ActAsSelector><Width>40</Width></Column0>" +
                "<Column1 ID=\"FullName\"><Caption>نام کاربر</Caption><DataMember>FullName</DataMember><Width>250</Width></Column1>" +
                "<Column2 ID=\"uID\"><Caption>نام ورود</Caption><DataMember>uID</DataMember><Width>150</Width></Column2>" +
                "</Columns></RootTable></GridEXLayoutData>";
            this.grdUsers.DesignTimeLayout = grdUsers_DesignTimeLayout;
            this.grdUsers.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.grdUsers.GroupByBoxVisible = false;
            this.grdUsers.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdUsers.Location = new System.Drawing.Point(12, 12);
            this.grdUsers.Name = "grdUsers";
            this.grdUsers.Size = new System.Drawing.Size(480, 300);
            this.grdUsers.TabIndex = 0;
            this.grdUsers.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // userBS
            // 
            this.userBS.DataSource = typeof(SecretariatModel.UserModel);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(409, 322);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 26);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "تاييد";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(320, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormMessageGroupDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 360);
            this.Controls.Add(this.grdUsers);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormMessageGroupDetail";
            this.Text = "اعضای گروه";
            this.Load += new System.EventHandler(this.FormMessageGroupDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userBS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Janus.Windows.GridEX.GridEX grdUsers;
        private System.Windows.Forms.BindingSource userBS;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
