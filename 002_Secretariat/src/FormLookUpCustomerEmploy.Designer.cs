namespace Secretariat
{
    partial class FormLookUpCustomerEmploy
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
            Janus.Windows.GridEX.GridEXLayout grdPerson_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLookUpCustomerEmploy));
            this.grdPerson = new Janus.Windows.GridEX.GridEX();
            this.btnOk = new System.Windows.Forms.Button();
            this.CustomerEmployBS = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerEmployBS)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPerson
            // 
            this.grdPerson.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdPerson.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPerson.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.EntireRow;
            this.grdPerson.ColumnAutoResize = true;
            this.grdPerson.DataSource = this.CustomerEmployBS;
            this.grdPerson.DefaultFilterRowComparison = Janus.Windows.GridEX.FilterConditionOperator.Contains;
            this.grdPerson.DefaultForeColorAlphaMode = Janus.Windows.GridEX.AlphaMode.Opaque;
            grdPerson_DesignTimeLayout.LayoutString = resources.GetString("grdPerson_DesignTimeLayout.LayoutString");
            this.grdPerson.DesignTimeLayout = grdPerson_DesignTimeLayout;
            this.grdPerson.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.grdPerson.FilterMode = Janus.Windows.GridEX.FilterMode.Manual;
            this.grdPerson.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdPerson.GroupByBoxVisible = false;
            this.grdPerson.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdPerson.Location = new System.Drawing.Point(12, 12);
            this.grdPerson.Name = "grdPerson";
            this.grdPerson.RecordNavigator = true;
            this.grdPerson.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.grdPerson.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdPerson.RowHeaderContent = Janus.Windows.GridEX.RowHeaderContent.RowPosition;
            this.grdPerson.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdPerson.Size = new System.Drawing.Size(669, 382);
            this.grdPerson.TabIndex = 27;
            this.grdPerson.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.grdPerson.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdPerson.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.grdPerson.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPerson.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPerson.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdPerson.DoubleClick += new System.EventHandler(this.grdPerson_DoubleClick);
            this.grdPerson.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdPerson_KeyDown);
            // 
            // btnOk
            // 
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(597, 406);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 26);
            this.btnOk.TabIndex = 32;
            this.btnOk.Text = "انتخاب";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // CustomerEmployBS
            // 
            this.CustomerEmployBS.DataSource = typeof(SecretariatModel.CustomerEmployModel);
            // 
            // FormLookUpCustomerEmploy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 443);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grdPerson);
            this.Name = "FormLookUpCustomerEmploy";
            this.Text = "لیست پرسنل و مشتریان";
            this.Load += new System.EventHandler(this.FormLookUpCustomerEmploy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomerEmployBS)).EndInit();
            this.ResumeLayout(false);

        }

        private Janus.Windows.GridEX.GridEX grdPerson;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.BindingSource CustomerEmployBS;
    }
}
