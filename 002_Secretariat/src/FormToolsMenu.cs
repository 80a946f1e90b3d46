/*
 * A small window whose toolbar holds two buttons, one opening a database backup dialog and one
 * opening a restore dialog. Each dialog is shown modally and disposed when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

using DORSANEX.CommonLibrary;
using DORSANEXBackupRestore;
namespace Secretariat
{
    public class FormToolsMenu : Secretariat.frmBase
    {
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStrip Menu1;
        private System.Windows.Forms.ToolStripButton btnBackup;
        private System.Windows.Forms.ToolStripButton btnRestor;

        private System.ComponentModel.IContainer components = null;


        public FormToolsMenu()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The using block disposes the backup form once ShowDialog returns.
        /// </summary>
        private void btnBackup_Click(object sender, System.EventArgs e)
        {
            // The catalog Program set: DORSANEXBackupRestore's CGolobalValue shares CGlobalValue's
            // values.
            using (DORSANEXBackupRestore.FormBackUp frm = new DORSANEXBackupRestore.FormBackUp(DORSANEXBackupRestore.CGolobalValue.sqlcatalog))
                frm.ShowDialog();

        }

        private void btnRestor_Click(object sender, System.EventArgs e)
        {

            // Unlike backup, restore is constructed without a catalog argument.
            using (DORSANEXBackupRestore.FormRestore frm = new DORSANEXBackupRestore.FormRestore())
                frm.ShowDialog();

        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The two fixed-size 297×48 buttons are stacked vertically to fill the 299-wide client
        /// area.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Menu1 = new System.Windows.Forms.ToolStrip();
            this.btnBackup = new System.Windows.Forms.ToolStripButton();
            this.btnRestor = new System.Windows.Forms.ToolStripButton();
            this.Menu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            // 
            // Menu1
            // 
            this.Menu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnBackup,
            this.btnRestor});
            this.Menu1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.Menu1.Location = new System.Drawing.Point(0, 0);
            this.Menu1.Name = "Menu1";
            this.Menu1.Size = new System.Drawing.Size(299, 113);
            this.Menu1.TabIndex = 1;
            this.Menu1.Text = "toolStrip1";
            // 
            // btnBackup
            // 
            this.btnBackup.AutoSize = false;
            this.btnBackup.Image = global::Secretariat.Properties.Resources.Danload;
            this.btnBackup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBackup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnBackup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(297, 48);
            this.btnBackup.Text = "پشتيبان گيري از اطلاعات";
            this.btnBackup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnRestor
            // 
            this.btnRestor.AutoSize = false;
            this.btnRestor.Image = global::Secretariat.Properties.Resources.dbrestore;
            this.btnRestor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRestor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRestor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRestor.Name = "btnRestor";
            this.btnRestor.Size = new System.Drawing.Size(297, 48);
            this.btnRestor.Text = "بازگرداندن اطلاعات";
            this.btnRestor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRestor.Click += new System.EventHandler(this.btnRestor_Click);
            // 
            // FormToolsMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(299, 113);
            this.Controls.Add(this.Menu1);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FormToolsMenu";
            this.Text = "ابزارها و امكانات";
            this.Menu1.ResumeLayout(false);
            this.Menu1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
