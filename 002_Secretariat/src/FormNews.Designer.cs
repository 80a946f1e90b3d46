namespace Secretariat
{
    partial class FormNews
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNews));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.RightPanel = new System.Windows.Forms.Panel();
            this.tvMain = new System.Windows.Forms.TreeView();
            this.btnMove = new System.Windows.Forms.Button();
            this.LeftPanel = new System.Windows.Forms.Panel();
            this.RightPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "unpublish.png");
            this.imageList1.Images.SetKeyName(1, "unpublish_f2.png");
            // 
            // RightPanel
            // 
            this.RightPanel.Controls.Add(this.tvMain);
            this.RightPanel.Controls.Add(this.btnMove);
            this.RightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightPanel.Location = new System.Drawing.Point(15, 5);
            this.RightPanel.Name = "RightPanel";
            this.RightPanel.Size = new System.Drawing.Size(280, 590);
            this.RightPanel.TabIndex = 0;
            // 
            // tvMain
            // 
            this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMain.HideSelection = false;
            this.tvMain.ImageIndex = 1;
            this.tvMain.ImageList = this.imageList1;
            this.tvMain.Indent = 25;
            this.tvMain.ItemHeight = 30;
            this.tvMain.Location = new System.Drawing.Point(0, 41);
            this.tvMain.Margin = new System.Windows.Forms.Padding(5);
            this.tvMain.Name = "tvMain";
            this.tvMain.RightToLeftLayout = true;
            this.tvMain.SelectedImageIndex = 0;
            this.tvMain.Size = new System.Drawing.Size(280, 549);
            this.tvMain.StateImageList = this.imageList1;
            this.tvMain.TabIndex = 6;
            this.tvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMain_AfterSelect);
            // 
            // btnMove
            // 
            this.btnMove.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMove.Image = global::Secretariat.Properties.Resources.next;
            this.btnMove.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMove.Location = new System.Drawing.Point(0, 0);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(280, 41);
            this.btnMove.TabIndex = 0;
            this.btnMove.Text = "درختواره كاربر";
            this.btnMove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMove.UseVisualStyleBackColor = true;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // LeftPanel
            // 
            this.LeftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftPanel.Location = new System.Drawing.Point(5, 5);
            this.LeftPanel.Name = "LeftPanel";
            this.LeftPanel.Size = new System.Drawing.Size(10, 590);
            this.LeftPanel.TabIndex = 5;
            // 
            // FormNews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 600);
            this.Controls.Add(this.LeftPanel);
            this.Controls.Add(this.RightPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormNews";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Load += new System.EventHandler(this.FormNews_Load);
            this.RightPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel RightPanel;
        private System.Windows.Forms.Panel LeftPanel;
        private System.Windows.Forms.TreeView tvMain;
        private System.Windows.Forms.Button btnMove;
    }
}
