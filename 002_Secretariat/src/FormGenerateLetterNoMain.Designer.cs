namespace Secretariat
{
    partial class FormGenerateLetterNoMain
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
            this.grp = new System.Windows.Forms.GroupBox();
            this.lblParts = new System.Windows.Forms.Label();
            this.lstParts = new System.Windows.Forms.ListBox();
            this.lblChosen = new System.Windows.Forms.Label();
            this.lstChosen = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.lblSample = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.grp.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.lblParts);
            this.grp.Controls.Add(this.lstParts);
            this.grp.Controls.Add(this.lblChosen);
            this.grp.Controls.Add(this.lstChosen);
            this.grp.Controls.Add(this.btnAdd);
            this.grp.Controls.Add(this.btnRemove);
            this.grp.Controls.Add(this.btnUp);
            this.grp.Controls.Add(this.btnDown);
            this.grp.Controls.Add(this.lblSample);
            this.grp.Location = new System.Drawing.Point(12, 8);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(440, 270);
            this.grp.TabIndex = 0;
            this.grp.TabStop = false;
            // 
            // lblParts
            // 
            this.lblParts.AutoSize = true;
            this.lblParts.Location = new System.Drawing.Point(330, 20);
            this.lblParts.Name = "lblParts";
            this.lblParts.Text = "اجزاي قابل انتخاب";
            // 
            // lstParts
            // 
            this.lstParts.Location = new System.Drawing.Point(270, 42);
            this.lstParts.Name = "lstParts";
            this.lstParts.Size = new System.Drawing.Size(160, 180);
            this.lstParts.TabIndex = 0;
            // 
            // lblChosen
            // 
            this.lblChosen.AutoSize = true;
            this.lblChosen.Location = new System.Drawing.Point(80, 20);
            this.lblChosen.Name = "lblChosen";
            this.lblChosen.Text = "اجزاي شماره نامه به ترتيب";
            // 
            // lstChosen
            // 
            this.lstChosen.Location = new System.Drawing.Point(10, 42);
            this.lstChosen.Name = "lstChosen";
            this.lstChosen.Size = new System.Drawing.Size(170, 180);
            this.lstChosen.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(188, 60);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 28);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "افزودن";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(188, 95);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(70, 28);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "برداشتن";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(188, 150);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(70, 28);
            this.btnUp.TabIndex = 4;
            this.btnUp.Text = "بالا";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(188, 185);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(70, 28);
            this.btnDown.TabIndex = 5;
            this.btnDown.Text = "پايين";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // lblSample
            // 
            this.lblSample.Location = new System.Drawing.Point(10, 232);
            this.lblSample.Name = "lblSample";
            this.lblSample.Size = new System.Drawing.Size(420, 25);
            this.lblSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnOk);
            this.groupBox2.Location = new System.Drawing.Point(12, 282);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(440, 56);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(346, 20);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "تاييد";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(257, 20);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormGenerateLetterNoMain
            // 
            this.ClientSize = new System.Drawing.Size(464, 348);
            this.Controls.Add(this.grp);
            this.Controls.Add(this.groupBox2);
            this.Name = "FormGenerateLetterNoMain";
            this.Text = "فرمت شماره نامه";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grp;
        private System.Windows.Forms.Label lblParts;
        private System.Windows.Forms.ListBox lstParts;
        private System.Windows.Forms.Label lblChosen;
        private System.Windows.Forms.ListBox lstChosen;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Label lblSample;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
