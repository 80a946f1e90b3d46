namespace Secretariat
{
    partial class FormSecCustomField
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSecCustomField));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnl9 = new System.Windows.Forms.Panel();
            this.rb9 = new System.Windows.Forms.RadioButton();
            this.pnl6 = new System.Windows.Forms.Panel();
            this.txtFieldSize6 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.rb6 = new System.Windows.Forms.RadioButton();
            this.pnl5 = new System.Windows.Forms.Panel();
            this.txtFieldSize5 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.rb5 = new System.Windows.Forms.RadioButton();
            this.pnl8 = new System.Windows.Forms.Panel();
            this.btnSelectDepend = new System.Windows.Forms.Button();
            this.txtDependent = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbLovFieldValueDepend = new System.Windows.Forms.ComboBox();
            this.ListMaster2BS = new System.Windows.Forms.BindingSource(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.rb8 = new System.Windows.Forms.RadioButton();
            this.pnl7 = new System.Windows.Forms.Panel();
            this.cmbLovFieldValue = new System.Windows.Forms.ComboBox();
            this.ListMasterBS = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.rb7 = new System.Windows.Forms.RadioButton();
            this.pnl4 = new System.Windows.Forms.Panel();
            this.txtFieldSizeDecimal = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtFieldSize4 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rb4 = new System.Windows.Forms.RadioButton();
            this.pnl3 = new System.Windows.Forms.Panel();
            this.txtFieldSize3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.txtFieldSize2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.txtFieldSize1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.lstMasterFieldsBS = new System.Windows.Forms.BindingSource(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.txtFieldName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFieldCaption = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFieldOrder = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chkVisible = new System.Windows.Forms.CheckBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnl9.SuspendLayout();
            this.pnl6.SuspendLayout();
            this.pnl5.SuspendLayout();
            this.pnl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListMaster2BS)).BeginInit();
            this.pnl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListMasterBS)).BeginInit();
            this.pnl4.SuspendLayout();
            this.pnl3.SuspendLayout();
            this.pnl2.SuspendLayout();
            this.pnl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstMasterFieldsBS)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnOk);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(5, 394);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(723, 56);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(534, 22);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 26);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(623, 22);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 26);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "تاييد";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnl9);
            this.groupBox1.Controls.Add(this.pnl6);
            this.groupBox1.Controls.Add(this.pnl5);
            this.groupBox1.Controls.Add(this.pnl8);
            this.groupBox1.Controls.Add(this.pnl7);
            this.groupBox1.Controls.Add(this.pnl4);
            this.groupBox1.Controls.Add(this.pnl3);
            this.groupBox1.Controls.Add(this.pnl2);
            this.groupBox1.Controls.Add(this.pnl1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(5, 73);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(723, 321);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // pnl9
            // 
            this.pnl9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl9.Controls.Add(this.rb9);
            this.pnl9.Location = new System.Drawing.Point(387, 177);
            this.pnl9.Name = "pnl9";
            this.pnl9.Size = new System.Drawing.Size(327, 45);
            this.pnl9.TabIndex = 39;
            // 
            // rb9
            // 
            this.rb9.AutoSize = true;
            this.rb9.Location = new System.Drawing.Point(232, 12);
            this.rb9.Name = "rb9";
            this.rb9.Size = new System.Drawing.Size(83, 20);
            this.rb9.TabIndex = 0;
            this.rb9.TabStop = true;
            this.rb9.Text = "چک باکس";
            this.rb9.UseVisualStyleBackColor = true;
            this.rb9.Click += new System.EventHandler(this.rb9_Click);
            // 
            // pnl6
            // 
            this.pnl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
            this.pnl6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl6.Controls.Add(this.txtFieldSize6);
            this.pnl6.Controls.Add(this.label13);
            this.pnl6.Controls.Add(this.rb6);
            this.pnl6.Location = new System.Drawing.Point(6, 126);
            this.pnl6.Name = "pnl6";
            this.pnl6.Size = new System.Drawing.Size(375, 45);
            this.pnl6.TabIndex = 5;
            // 
            // txtFieldSize6
            // 
            this.txtFieldSize6.Location = new System.Drawing.Point(16, 12);
            this.txtFieldSize6.Name = "txtFieldSize6";
            this.txtFieldSize6.ReadOnly = true;
            this.txtFieldSize6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFieldSize6.Size = new System.Drawing.Size(50, 23);
            this.txtFieldSize6.TabIndex = 1;
            this.txtFieldSize6.Text = "5";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(72, 17);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 16);
            this.label13.TabIndex = 38;
            this.label13.Text = "اندازه فيلد";
            // 
            // rb6
            // 
            this.rb6.AutoSize = true;
            this.rb6.Location = new System.Drawing.Point(305, 13);
            this.rb6.Name = "rb6";
            this.rb6.Size = new System.Drawing.Size(63, 20);
            this.rb6.TabIndex = 0;
            this.rb6.TabStop = true;
            this.rb6.Text = "ساعت";
            this.rb6.UseVisualStyleBackColor = true;
            this.rb6.Click += new System.EventHandler(this.rb6_Click);
            // 
            // pnl5
            // 
            this.pnl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
            this.pnl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl5.Controls.Add(this.txtFieldSize5);
            this.pnl5.Controls.Add(this.label12);
            this.pnl5.Controls.Add(this.rb5);
            this.pnl5.Location = new System.Drawing.Point(387, 126);
            this.pnl5.Name = "pnl5";
            this.pnl5.Size = new System.Drawing.Size(327, 45);
            this.pnl5.TabIndex = 4;
            // 
            // txtFieldSize5
            // 
            this.txtFieldSize5.Location = new System.Drawing.Point(16, 12);
            this.txtFieldSize5.Name = "txtFieldSize5";
            this.txtFieldSize5.ReadOnly = true;
            this.txtFieldSize5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFieldSize5.Size = new System.Drawing.Size(50, 23);
            this.txtFieldSize5.TabIndex = 1;
            this.txtFieldSize5.Text = "10";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(72, 17);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(62, 16);
            this.label12.TabIndex = 38;
            this.label12.Text = "اندازه فيلد";
            // 
            // rb5
            // 
            this.rb5.AutoSize = true;
            this.rb5.Location = new System.Drawing.Point(263, 12);
            this.rb5.Name = "rb5";
            this.rb5.Size = new System.Drawing.Size(52, 20);
            this.rb5.TabIndex = 0;
            this.rb5.TabStop = true;
            this.rb5.Text = "تاريخ";
            this.rb5.UseVisualStyleBackColor = true;
            this.rb5.Click += new System.EventHandler(this.rb5_Click);
            // 
            // pnl8
            // 
            this.pnl8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl8.Controls.Add(this.btnSelectDepend);
            this.pnl8.Controls.Add(this.txtDependent);
            this.pnl8.Controls.Add(this.label11);
            this.pnl8.Controls.Add(this.cmbLovFieldValueDepend);
            this.pnl8.Controls.Add(this.label10);
            this.pnl8.Controls.Add(this.rb8);
            this.pnl8.Location = new System.Drawing.Point(6, 229);
            this.pnl8.Name = "pnl8";
            this.pnl8.Size = new System.Drawing.Size(708, 76);
            this.pnl8.TabIndex = 7;
            // 
            // btnSelectDepend
            // 
            this.btnSelectDepend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectDepend.Location = new System.Drawing.Point(11, 38);
            this.btnSelectDepend.Name = "btnSelectDepend";
            this.btnSelectDepend.Size = new System.Drawing.Size(31, 26);
            this.btnSelectDepend.TabIndex = 43;
            this.btnSelectDepend.Text = "...";
            this.btnSelectDepend.UseVisualStyleBackColor = true;
            this.btnSelectDepend.Click += new System.EventHandler(this.btnSelectDepend_Click);
            // 
            // txtDependent
            // 
            this.txtDependent.BackColor = System.Drawing.Color.White;
            this.txtDependent.Location = new System.Drawing.Point(46, 40);
            this.txtDependent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDependent.Name = "txtDependent";
            this.txtDependent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDependent.Size = new System.Drawing.Size(445, 23);
            this.txtDependent.TabIndex = 42;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(497, 43);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 16);
            this.label11.TabIndex = 41;
            this.label11.Text = "فيلد وابسته";
            // 
            // cmbLovFieldValueDepend
            // 
            this.cmbLovFieldValueDepend.DataSource = this.ListMaster2BS;
            this.cmbLovFieldValueDepend.DisplayMember = "ListName";
            this.cmbLovFieldValueDepend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLovFieldValueDepend.FormattingEnabled = true;
            this.cmbLovFieldValueDepend.Location = new System.Drawing.Point(297, 9);
            this.cmbLovFieldValueDepend.Name = "cmbLovFieldValueDepend";
            this.cmbLovFieldValueDepend.Size = new System.Drawing.Size(194, 24);
            this.cmbLovFieldValueDepend.TabIndex = 1;
            this.cmbLovFieldValueDepend.ValueMember = "GSecCustomFormsListMasterID";
            this.cmbLovFieldValueDepend.SelectionChangeCommitted += new System.EventHandler(this.cmbLovFieldValueDepend_SelectionChangeCommitted);
            // 
            // ListMaster2BS
            // 
            this.ListMaster2BS.DataSource = typeof(SecretariatModel.SecCustomFormsListMasterModel);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(497, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 16);
            this.label10.TabIndex = 38;
            this.label10.Text = "نام ليست";
            // 
            // rb8
            // 
            this.rb8.AutoSize = true;
            this.rb8.Location = new System.Drawing.Point(606, 13);
            this.rb8.Name = "rb8";
            this.rb8.Size = new System.Drawing.Size(90, 20);
            this.rb8.TabIndex = 0;
            this.rb8.TabStop = true;
            this.rb8.Text = "فيلد وابسته";
            this.rb8.UseVisualStyleBackColor = true;
            this.rb8.Click += new System.EventHandler(this.rb8_Click);
            // 
            // pnl7
            // 
            this.pnl7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl7.Controls.Add(this.cmbLovFieldValue);
            this.pnl7.Controls.Add(this.label9);
            this.pnl7.Controls.Add(this.rb7);
            this.pnl7.Location = new System.Drawing.Point(6, 178);
            this.pnl7.Name = "pnl7";
            this.pnl7.Size = new System.Drawing.Size(375, 45);
            this.pnl7.TabIndex = 6;
            // 
            // cmbLovFieldValue
            // 
            this.cmbLovFieldValue.DataSource = this.ListMasterBS;
            this.cmbLovFieldValue.DisplayMember = "ListName";
            this.cmbLovFieldValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLovFieldValue.FormattingEnabled = true;
            this.cmbLovFieldValue.Location = new System.Drawing.Point(11, 12);
            this.cmbLovFieldValue.Name = "cmbLovFieldValue";
            this.cmbLovFieldValue.Size = new System.Drawing.Size(165, 24);
            this.cmbLovFieldValue.TabIndex = 1;
            this.cmbLovFieldValue.ValueMember = "GSecCustomFormsListMasterID";
            // 
            // ListMasterBS
            // 
            this.ListMasterBS.DataSource = typeof(SecretariatModel.SecCustomFormsListMasterModel);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(182, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 16);
            this.label9.TabIndex = 38;
            this.label9.Text = "نام ليست";
            // 
            // rb7
            // 
            this.rb7.AutoSize = true;
            this.rb7.Location = new System.Drawing.Point(249, 13);
            this.rb7.Name = "rb7";
            this.rb7.Size = new System.Drawing.Size(119, 20);
            this.rb7.TabIndex = 0;
            this.rb7.TabStop = true;
            this.rb7.Text = "انتخابي از ليست";
            this.rb7.UseVisualStyleBackColor = true;
            this.rb7.Click += new System.EventHandler(this.rb7_Click);
            // 
            // pnl4
            // 
            this.pnl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl4.Controls.Add(this.txtFieldSizeDecimal);
            this.pnl4.Controls.Add(this.label8);
            this.pnl4.Controls.Add(this.txtFieldSize4);
            this.pnl4.Controls.Add(this.label6);
            this.pnl4.Controls.Add(this.rb4);
            this.pnl4.Location = new System.Drawing.Point(6, 74);
            this.pnl4.Name = "pnl4";
            this.pnl4.Size = new System.Drawing.Size(375, 45);
            this.pnl4.TabIndex = 3;
            // 
            // txtFieldSizeDecimal
            // 
            this.txtFieldSizeDecimal.Location = new System.Drawing.Point(11, 12);
            this.txtFieldSizeDecimal.Name = "txtFieldSizeDecimal";
            this.txtFieldSizeDecimal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFieldSizeDecimal.Size = new System.Drawing.Size(31, 23);
            this.txtFieldSizeDecimal.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(46, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 16);
            this.label8.TabIndex = 40;
            this.label8.Text = "تعداد اعشاري";
            // 
            // txtFieldSize4
            // 
            this.txtFieldSize4.Location = new System.Drawing.Point(141, 14);
            this.txtFieldSize4.Name = "txtFieldSize4";
            this.txtFieldSize4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFieldSize4.Size = new System.Drawing.Size(50, 23);
            this.txtFieldSize4.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(203, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 16);
            this.label6.TabIndex = 38;
            this.label6.Text = "تعداد ارقام";
            // 
            // rb4
            // 
            this.rb4.AutoSize = true;
            this.rb4.Location = new System.Drawing.Point(272, 12);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(96, 20);
            this.rb4.TabIndex = 0;
            this.rb4.TabStop = true;
            this.rb4.Text = "عدد اعشاري";
            this.rb4.UseVisualStyleBackColor = true;
            this.rb4.Click += new System.EventHandler(this.rb4_Click);
            // 
            // pnl3
            // 
            this.pnl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl3.Controls.Add(this.txtFieldSize3);
            this.pnl3.Controls.Add(this.label5);
            this.pnl3.Controls.Add(this.rb3);
            this.pnl3.Location = new System.Drawing.Point(387, 75);
            this.pnl3.Name = "pnl3";
            this.pnl3.Size = new System.Drawing.Size(327, 45);
            this.pnl3.TabIndex = 2;
            // 
            // txtFieldSize3
            // 
            this.txtFieldSize3.Location = new System.Drawing.Point(16, 12);
            this.txtFieldSize3.Name = "txtFieldSize3";
            this.txtFieldSize3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFieldSize3.Size = new System.Drawing.Size(50, 23);
            this.txtFieldSize3.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(72, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 16);
            this.label5.TabIndex = 38;
            this.label5.Text = "اندازه فيلد";
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Location = new System.Drawing.Point(200, 13);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(115, 20);
            this.rb3.TabIndex = 0;
            this.rb3.TabStop = true;
            this.rb3.Text = "متن چند سطري";
            this.rb3.UseVisualStyleBackColor = true;
            this.rb3.Click += new System.EventHandler(this.rb3_Click);
            // 
            // pnl2
            // 
            this.pnl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl2.Controls.Add(this.txtFieldSize2);
            this.pnl2.Controls.Add(this.label3);
            this.pnl2.Controls.Add(this.rb2);
            this.pnl2.Location = new System.Drawing.Point(6, 23);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(375, 45);
            this.pnl2.TabIndex = 1;
            // 
            // txtFieldSize2
            // 
            this.txtFieldSize2.Location = new System.Drawing.Point(141, 12);
            this.txtFieldSize2.Name = "txtFieldSize2";
            this.txtFieldSize2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFieldSize2.Size = new System.Drawing.Size(50, 23);
            this.txtFieldSize2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(203, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 16);
            this.label3.TabIndex = 38;
            this.label3.Text = "تعداد ارقام";
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(284, 13);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(84, 20);
            this.rb2.TabIndex = 0;
            this.rb2.TabStop = true;
            this.rb2.Text = "عدد صحيح";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.Click += new System.EventHandler(this.rb2_Click);
            // 
            // pnl1
            // 
            this.pnl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
            this.pnl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl1.Controls.Add(this.txtFieldSize1);
            this.pnl1.Controls.Add(this.label1);
            this.pnl1.Controls.Add(this.rb1);
            this.pnl1.Location = new System.Drawing.Point(387, 23);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(327, 45);
            this.pnl1.TabIndex = 0;
            // 
            // txtFieldSize1
            // 
            this.txtFieldSize1.Location = new System.Drawing.Point(16, 12);
            this.txtFieldSize1.Name = "txtFieldSize1";
            this.txtFieldSize1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFieldSize1.Size = new System.Drawing.Size(50, 23);
            this.txtFieldSize1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(72, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 16);
            this.label1.TabIndex = 38;
            this.label1.Text = "اندازه فيلد";
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(207, 13);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(108, 20);
            this.rb1.TabIndex = 0;
            this.rb1.TabStop = true;
            this.rb1.Text = "متن يك سطري";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.Click += new System.EventHandler(this.rb1_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(626, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 16);
            this.label4.TabIndex = 37;
            this.label4.Text = "مشخصات فيلد";
            // 
            // txtFieldName
            // 
            this.txtFieldName.BackColor = System.Drawing.Color.White;
            this.txtFieldName.Location = new System.Drawing.Point(11, 16);
            this.txtFieldName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFieldName.Name = "txtFieldName";
            this.txtFieldName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFieldName.Size = new System.Drawing.Size(218, 23);
            this.txtFieldName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(235, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 16);
            this.label2.TabIndex = 36;
            this.label2.Text = "نام انگلیسی فیلد *";
            // 
            // txtFieldCaption
            // 
            this.txtFieldCaption.BackColor = System.Drawing.Color.White;
            this.txtFieldCaption.Location = new System.Drawing.Point(369, 13);
            this.txtFieldCaption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFieldCaption.Name = "txtFieldCaption";
            this.txtFieldCaption.Size = new System.Drawing.Size(226, 23);
            this.txtFieldCaption.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(608, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 16);
            this.label7.TabIndex = 35;
            this.label7.Text = "نام فارسی فیلد *";
            // 
            // txtFieldOrder
            // 
            this.txtFieldOrder.BackColor = System.Drawing.Color.White;
            this.txtFieldOrder.Location = new System.Drawing.Point(539, 46);
            this.txtFieldOrder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFieldOrder.Name = "txtFieldOrder";
            this.txtFieldOrder.Size = new System.Drawing.Size(56, 23);
            this.txtFieldOrder.TabIndex = 38;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(608, 49);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(76, 16);
            this.label14.TabIndex = 39;
            this.label14.Text = "ترتیب فیلد *";
            // 
            // chkVisible
            // 
            this.chkVisible.AutoSize = true;
            this.chkVisible.Checked = true;
            this.chkVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVisible.Location = new System.Drawing.Point(150, 47);
            this.chkVisible.Name = "chkVisible";
            this.chkVisible.Size = new System.Drawing.Size(79, 20);
            this.chkVisible.TabIndex = 40;
            this.chkVisible.Text = "قابل رویت";
            this.chkVisible.UseVisualStyleBackColor = true;
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Checked = true;
            this.chkEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnabled.Location = new System.Drawing.Point(11, 47);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(122, 20);
            this.chkEnabled.TabIndex = 41;
            this.chkEnabled.Text = "قابل ورود اطلاعات";
            this.chkEnabled.UseVisualStyleBackColor = true;
            // 
            // FormSecCustomField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(733, 455);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.chkVisible);
            this.Controls.Add(this.txtFieldOrder);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtFieldName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFieldCaption);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "FormSecCustomField";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "تعریف فیلد جدید";
            this.Load += new System.EventHandler(this.FormSecCustomField_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnl9.ResumeLayout(false);
            this.pnl9.PerformLayout();
            this.pnl6.ResumeLayout(false);
            this.pnl6.PerformLayout();
            this.pnl5.ResumeLayout(false);
            this.pnl5.PerformLayout();
            this.pnl8.ResumeLayout(false);
            this.pnl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListMaster2BS)).EndInit();
            this.pnl7.ResumeLayout(false);
            this.pnl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListMasterBS)).EndInit();
            this.pnl4.ResumeLayout(false);
            this.pnl4.PerformLayout();
            this.pnl3.ResumeLayout(false);
            this.pnl3.PerformLayout();
            this.pnl2.ResumeLayout(false);
            this.pnl2.PerformLayout();
            this.pnl1.ResumeLayout(false);
            this.pnl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstMasterFieldsBS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pnl2;
        private System.Windows.Forms.TextBox txtFieldSize2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.TextBox txtFieldSize1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFieldName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFieldCaption;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnl4;
        private System.Windows.Forms.TextBox txtFieldSizeDecimal;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtFieldSize4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rb4;
        private System.Windows.Forms.Panel pnl3;
        private System.Windows.Forms.TextBox txtFieldSize3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.Panel pnl7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rb7;
        private System.Windows.Forms.Panel pnl8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbLovFieldValueDepend;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RadioButton rb8;
        private System.Windows.Forms.ComboBox cmbLovFieldValue;
        private System.Windows.Forms.BindingSource ListMasterBS;
        private System.Windows.Forms.BindingSource ListMaster2BS;
        private System.Windows.Forms.BindingSource lstMasterFieldsBS;
        private System.Windows.Forms.Panel pnl6;
        private System.Windows.Forms.TextBox txtFieldSize6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton rb6;
        private System.Windows.Forms.Panel pnl5;
        private System.Windows.Forms.TextBox txtFieldSize5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton rb5;
        private System.Windows.Forms.TextBox txtDependent;
        private System.Windows.Forms.Button btnSelectDepend;
        private System.Windows.Forms.TextBox txtFieldOrder;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chkVisible;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.Panel pnl9;
        private System.Windows.Forms.RadioButton rb9;



    }
}
