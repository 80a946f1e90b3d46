namespace Secretariat
{
    partial class frmTemplateList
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
            Janus.Windows.GridEX.GridEXLayout grdTemplate_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTemplateList));
            this.TemplateBS = new System.Windows.Forms.BindingSource(this.components);
            this.grdTemplate = new Janus.Windows.GridEX.GridEX();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnSearchReceiverPers = new System.Windows.Forms.Button();
            this.txtReceiverPers = new System.Windows.Forms.TextBox();
            this.btnSearchReceiver = new System.Windows.Forms.Button();
            this.txtReceiver = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSearchSubject = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.TemplateBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTemplate)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TemplateBS
            // 
            this.TemplateBS.DataSource = typeof(SecretariatModel.TemplateModel);
            // 
            // grdTemplate
            // 
            this.grdTemplate.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdTemplate.DataSource = this.TemplateBS;
            grdTemplate_DesignTimeLayout.LayoutString = resources.GetString("grdTemplate_DesignTimeLayout.LayoutString");
            this.grdTemplate.DesignTimeLayout = grdTemplate_DesignTimeLayout;
            this.grdTemplate.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.grdTemplate.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdTemplate.GroupByBoxVisible = false;
            this.grdTemplate.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdTemplate.Location = new System.Drawing.Point(12, 12);
            this.grdTemplate.Name = "grdTemplate";
            this.grdTemplate.RecordNavigator = true;
            this.grdTemplate.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.grdTemplate.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdTemplate.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdTemplate.Size = new System.Drawing.Size(529, 230);
            this.grdTemplate.TabIndex = 24;
            this.grdTemplate.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.grdTemplate.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdTemplate.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.grdTemplate.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdTemplate.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdTemplate.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdTemplate.SelectionChanged += new System.EventHandler(this.grdTemplate_SelectionChanged);
            // 
            // btnOk
            // 
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(458, 376);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 26);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = "انتخاب";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnSearchReceiverPers
            // 
            this.btnSearchReceiverPers.Location = new System.Drawing.Point(215, 54);
            this.btnSearchReceiverPers.Name = "btnSearchReceiverPers";
            this.btnSearchReceiverPers.Size = new System.Drawing.Size(28, 23);
            this.btnSearchReceiverPers.TabIndex = 29;
            this.btnSearchReceiverPers.Text = "...";
            this.btnSearchReceiverPers.UseVisualStyleBackColor = true;
            this.btnSearchReceiverPers.Click += new System.EventHandler(this.btnSearchReceiverPers_Click);
            // 
            // txtReceiverPers
            // 
            this.txtReceiverPers.BackColor = System.Drawing.Color.White;
            this.txtReceiverPers.Location = new System.Drawing.Point(248, 54);
            this.txtReceiverPers.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReceiverPers.Name = "txtReceiverPers";
            this.txtReceiverPers.ReadOnly = true;
            this.txtReceiverPers.Size = new System.Drawing.Size(208, 23);
            this.txtReceiverPers.TabIndex = 28;
            // 
            // btnSearchReceiver
            // 
            this.btnSearchReceiver.Location = new System.Drawing.Point(215, 23);
            this.btnSearchReceiver.Name = "btnSearchReceiver";
            this.btnSearchReceiver.Size = new System.Drawing.Size(28, 23);
            this.btnSearchReceiver.TabIndex = 27;
            this.btnSearchReceiver.Text = "...";
            this.btnSearchReceiver.UseVisualStyleBackColor = true;
            this.btnSearchReceiver.Click += new System.EventHandler(this.btnSearchReceiver_Click);
            // 
            // txtReceiver
            // 
            this.txtReceiver.BackColor = System.Drawing.Color.White;
            this.txtReceiver.Location = new System.Drawing.Point(248, 23);
            this.txtReceiver.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReceiver.Name = "txtReceiver";
            this.txtReceiver.ReadOnly = true;
            this.txtReceiver.Size = new System.Drawing.Size(208, 23);
            this.txtReceiver.TabIndex = 26;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(462, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 16);
            this.label7.TabIndex = 30;
            this.label7.Text = "گيرنده*";
            // 
            // btnSearchSubject
            // 
            this.btnSearchSubject.Location = new System.Drawing.Point(83, 85);
            this.btnSearchSubject.Name = "btnSearchSubject";
            this.btnSearchSubject.Size = new System.Drawing.Size(28, 23);
            this.btnSearchSubject.TabIndex = 32;
            this.btnSearchSubject.Text = "...";
            this.btnSearchSubject.UseVisualStyleBackColor = true;
            this.btnSearchSubject.Click += new System.EventHandler(this.btnSearchSubject_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(462, 88);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 16);
            this.label8.TabIndex = 33;
            this.label8.Text = "موضوع*";
            // 
            // txtSubject
            // 
            this.txtSubject.BackColor = System.Drawing.Color.White;
            this.txtSubject.Location = new System.Drawing.Point(115, 85);
            this.txtSubject.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.ReadOnly = true;
            this.txtSubject.Size = new System.Drawing.Size(341, 23);
            this.txtSubject.TabIndex = 31;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtReceiver);
            this.groupBox1.Controls.Add(this.btnSearchSubject);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.btnSearchReceiver);
            this.groupBox1.Controls.Add(this.txtSubject);
            this.groupBox1.Controls.Add(this.txtReceiverPers);
            this.groupBox1.Controls.Add(this.btnSearchReceiverPers);
            this.groupBox1.Location = new System.Drawing.Point(12, 247);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(529, 121);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            // 
            // frmTemplateList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 416);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grdTemplate);
            this.Name = "frmTemplateList";
            this.Text = "ليست الگوها";
            this.Load += new System.EventHandler(this.frmTemplateList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TemplateBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTemplate)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource TemplateBS;
        private Janus.Windows.GridEX.GridEX grdTemplate;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnSearchReceiverPers;
        private System.Windows.Forms.TextBox txtReceiverPers;
        private System.Windows.Forms.Button btnSearchReceiver;
        private System.Windows.Forms.TextBox txtReceiver;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnSearchSubject;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
