namespace Secretariat
{
    partial class FormSmsReport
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
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSmsReport));
            this.grdPerson = new Janus.Windows.GridEX.GridEX();
            this.SMSLogBS = new System.Windows.Forms.BindingSource(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMSLogBS)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPerson
            // 
            this.grdPerson.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPerson.DataSource = this.SMSLogBS;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.grdPerson.DesignTimeLayout = gridEXLayout2;
            this.grdPerson.FilterMode = Janus.Windows.GridEX.FilterMode.Manual;
            this.grdPerson.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdPerson.GroupByBoxVisible = false;
            this.grdPerson.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdPerson.Location = new System.Drawing.Point(12, 12);
            this.grdPerson.Name = "grdPerson";
            this.grdPerson.RecordNavigator = true;
            this.grdPerson.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.grdPerson.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdPerson.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdPerson.SaveSettings = false;
            this.grdPerson.Size = new System.Drawing.Size(740, 448);
            this.grdPerson.TabIndex = 28;
            this.grdPerson.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.grdPerson.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdPerson.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.grdPerson.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.grdPerson.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.grdPerson.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.grdPerson.ApplyingFilter += new System.ComponentModel.CancelEventHandler(this.grdPerson_ApplyingFilter);
            // 
            // SMSLogBS
            // 
            this.SMSLogBS.DataSource = typeof(SecretariatModel.SmsReportModel);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(37, 466);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 26);
            this.btnCancel.TabIndex = 29;
            this.btnCancel.Text = "خروج";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormSmsReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(764, 504);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grdPerson);
            this.Name = "FormSmsReport";
            this.Load += new System.EventHandler(this.FormSmsReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMSLogBS)).EndInit();
            this.ResumeLayout(false);
        }

        private Janus.Windows.GridEX.GridEX grdPerson;
        private System.Windows.Forms.BindingSource SMSLogBS;
        private System.Windows.Forms.Button btnCancel;
    }
}
