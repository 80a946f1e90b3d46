namespace Secretariat
{
    partial class frmQueryBuilder
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQueryBuilder));
            Janus.Windows.GridEX.GridEXLayout gridEX1_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX4_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX3_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Dundas.Gauges.WinControl.CircularGauge circularGauge1 = new Dundas.Gauges.WinControl.CircularGauge();
            Dundas.Gauges.WinControl.CircularPointer circularPointer1 = new Dundas.Gauges.WinControl.CircularPointer();
            Dundas.Gauges.WinControl.CircularRange circularRange1 = new Dundas.Gauges.WinControl.CircularRange();
            Dundas.Gauges.WinControl.CircularRange circularRange2 = new Dundas.Gauges.WinControl.CircularRange();
            Dundas.Gauges.WinControl.CircularRange circularRange3 = new Dundas.Gauges.WinControl.CircularRange();
            Dundas.Gauges.WinControl.CircularScale circularScale1 = new Dundas.Gauges.WinControl.CircularScale();
            Dundas.Gauges.WinControl.InputValue inputValue1 = new Dundas.Gauges.WinControl.InputValue();
            this.ImgReport = new System.Windows.Forms.ImageList(this.components);
            this.ImgLayout = new System.Windows.Forms.ImageList(this.components);
            this.ImgToolbox = new System.Windows.Forms.ImageList(this.components);
            this.uiPanelManager1 = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.TabPageQuery = new System.Windows.Forms.TabPage();
            this.uiPanel9 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel9Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.pnlDesignArea = new System.Windows.Forms.Panel();
            this.uiPanel10 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel10Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.uiPanel8 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel8Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.uiButton1 = new Janus.Windows.EditControls.UIButton();
            this.uiButton6 = new Janus.Windows.EditControls.UIButton();
            this.uiButton3 = new Janus.Windows.EditControls.UIButton();
            this.uiPanel7 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel7Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.uiPanel2 = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.uiPanel6 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel6Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.trvSavedItem = new MirroredControls.MirroredTreeView();
            this.uiPanel5 = new Janus.Windows.UI.Dock.UIPanel();
            this.uiPanel5Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.trvBaseTable = new MirroredControls.MirroredTreeView();
            this.pnlQuery = new Janus.Windows.UI.Dock.UIPanel();
            this.pnlQueryContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.txtMainQuery = new System.Windows.Forms.TextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.uiButton12 = new Janus.Windows.EditControls.UIButton();
            this.uiButton11 = new Janus.Windows.EditControls.UIButton();
            this.label3 = new System.Windows.Forms.Label();
            this.txtQuery = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.uiButton10 = new Janus.Windows.EditControls.UIButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tableds1 = new Tableds();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.uiButton7 = new Janus.Windows.EditControls.UIButton();
            this.uiTab1 = new System.Windows.Forms.TabControl();
            this.TabPageTableView = new System.Windows.Forms.TabPage();
            this.grdResult = new Janus.Windows.GridEX.GridEX();
            this.TabPageFastReport = new System.Windows.Forms.TabPage();
            this.previewControl1 = new FastReport.Preview.PreviewControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.CmbShowType = new System.Windows.Forms.ComboBox();
            this.btnSendFax = new System.Windows.Forms.Button();
            this.btnEmail = new System.Windows.Forms.Button();
            this.btnDesign = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TabPageChart = new System.Windows.Forms.TabPage();
            this.btnDelYField = new System.Windows.Forms.Button();
            this.btnAddYField = new System.Windows.Forms.Button();
            this.btnDelXField = new System.Windows.Forms.Button();
            this.btnAddXField = new System.Windows.Forms.Button();
            this.gridEX4 = new Janus.Windows.GridEX.GridEX();
            this.bsYFields = new System.Windows.Forms.BindingSource(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.gridEX3 = new Janus.Windows.GridEX.GridEX();
            this.bsXFields = new System.Windows.Forms.BindingSource(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.gridEX2 = new Janus.Windows.GridEX.GridEX();
            this.bsChartField = new System.Windows.Forms.BindingSource(this.components);
            this.chartControl1 = new ChartControl();
            this.TabPageGauge = new System.Windows.Forms.TabPage();
            this.txtMaxValue = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnOkGauge = new System.Windows.Forms.Button();
            this.txtRToGauge = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtRFromGauge = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtYToGauge = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtYFromGauge = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtGToGauge = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtGFromGauge = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.gaugeContainer1 = new Dundas.Gauges.WinControl.GaugeContainer();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.bsReports = new System.Windows.Forms.BindingSource(this.components);
            this.bsReportGroup = new System.Windows.Forms.BindingSource(this.components);
            this.tableds2 = new Tableds();
            this.bsParam = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).BeginInit();
            this.TabPageQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel9)).BeginInit();
            this.uiPanel9Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel10)).BeginInit();
            this.uiPanel10.SuspendLayout();
            this.uiPanel10Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel8)).BeginInit();
            this.uiPanel8.SuspendLayout();
            this.uiPanel8Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel7)).BeginInit();
            this.uiPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel2)).BeginInit();
            this.uiPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel6)).BeginInit();
            this.uiPanel6.SuspendLayout();
            this.uiPanel6Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel5)).BeginInit();
            this.uiPanel5.SuspendLayout();
            this.uiPanel5Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).BeginInit();
            this.pnlQuery.SuspendLayout();
            this.pnlQueryContainer.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tableds1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            this.panel6.SuspendLayout();
            this.uiTab1.SuspendLayout();
            this.TabPageTableView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdResult)).BeginInit();
            this.TabPageFastReport.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.TabPageChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsYFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsXFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsChartField)).BeginInit();
            this.TabPageGauge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReportGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableds2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsParam)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ImgReport
            // 
            this.ImgReport.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImgReport.ImageStream")));
            this.ImgReport.TransparentColor = System.Drawing.Color.Transparent;
            this.ImgReport.Images.SetKeyName(0, "");
            this.ImgReport.Images.SetKeyName(1, "");
            this.ImgReport.Images.SetKeyName(2, "");
            this.ImgReport.Images.SetKeyName(3, "");
            this.ImgReport.Images.SetKeyName(4, "");
            this.ImgReport.Images.SetKeyName(5, "");
            this.ImgReport.Images.SetKeyName(6, "");
            this.ImgReport.Images.SetKeyName(7, "");
            this.ImgReport.Images.SetKeyName(8, "");
            this.ImgReport.Images.SetKeyName(9, "");
            this.ImgReport.Images.SetKeyName(10, "");
            this.ImgReport.Images.SetKeyName(11, "");
            this.ImgReport.Images.SetKeyName(12, "");
            // 
            // ImgLayout
            // 
            this.ImgLayout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImgLayout.ImageStream")));
            this.ImgLayout.TransparentColor = System.Drawing.Color.Transparent;
            this.ImgLayout.Images.SetKeyName(0, "");
            this.ImgLayout.Images.SetKeyName(1, "");
            this.ImgLayout.Images.SetKeyName(2, "");
            this.ImgLayout.Images.SetKeyName(3, "");
            this.ImgLayout.Images.SetKeyName(4, "");
            this.ImgLayout.Images.SetKeyName(5, "");
            this.ImgLayout.Images.SetKeyName(6, "");
            this.ImgLayout.Images.SetKeyName(7, "");
            this.ImgLayout.Images.SetKeyName(8, "");
            this.ImgLayout.Images.SetKeyName(9, "");
            this.ImgLayout.Images.SetKeyName(10, "");
            this.ImgLayout.Images.SetKeyName(11, "");
            this.ImgLayout.Images.SetKeyName(12, "");
            this.ImgLayout.Images.SetKeyName(13, "");
            this.ImgLayout.Images.SetKeyName(14, "");
            this.ImgLayout.Images.SetKeyName(15, "");
            this.ImgLayout.Images.SetKeyName(16, "");
            this.ImgLayout.Images.SetKeyName(17, "");
            this.ImgLayout.Images.SetKeyName(18, "");
            this.ImgLayout.Images.SetKeyName(19, "");
            this.ImgLayout.Images.SetKeyName(20, "");
            this.ImgLayout.Images.SetKeyName(21, "");
            this.ImgLayout.Images.SetKeyName(22, "");
            this.ImgLayout.Images.SetKeyName(23, "");
            // 
            // ImgToolbox
            // 
            this.ImgToolbox.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImgToolbox.ImageStream")));
            this.ImgToolbox.TransparentColor = System.Drawing.Color.Transparent;
            this.ImgToolbox.Images.SetKeyName(0, "");
            this.ImgToolbox.Images.SetKeyName(1, "");
            this.ImgToolbox.Images.SetKeyName(2, "");
            this.ImgToolbox.Images.SetKeyName(3, "");
            this.ImgToolbox.Images.SetKeyName(4, "");
            this.ImgToolbox.Images.SetKeyName(5, "");
            this.ImgToolbox.Images.SetKeyName(6, "");
            this.ImgToolbox.Images.SetKeyName(7, "");
            this.ImgToolbox.Images.SetKeyName(8, "");
            this.ImgToolbox.Images.SetKeyName(9, "");
            this.ImgToolbox.Images.SetKeyName(10, "");
            // 
            // uiPanelManager1
            // 
            this.uiPanelManager1.ContainerControl = this.TabPageQuery;
            this.uiPanelManager1.LayoutStream = ((System.IO.Stream)(resources.GetObject("uiPanelManager1.LayoutStream")));
            this.uiPanel2.Id = new System.Guid("2d276e5d-3131-4883-bc8d-05209a06fd26");
            this.uiPanel2.StaticGroup = true;
            this.uiPanel6.Id = new System.Guid("52e794d9-fdef-434f-9d15-7ab8b83855cb");
            this.uiPanel2.Panels.Add(this.uiPanel6);
            this.uiPanel5.Id = new System.Guid("828b1af5-af11-480e-8830-a80ee1134be6");
            this.uiPanel2.Panels.Add(this.uiPanel5);
            this.uiPanelManager1.Panels.Add(this.uiPanel2);
            this.uiPanel7.Id = new System.Guid("d57c55a2-950e-403d-9b47-d3264ada95dd");
            this.uiPanelManager1.Panels.Add(this.uiPanel7);
            this.uiPanel8.Id = new System.Guid("65380a8a-9a1e-4609-9888-4a884844cb77");
            this.uiPanelManager1.Panels.Add(this.uiPanel8);
            this.uiPanel10.Id = new System.Guid("078df24e-d4e1-415e-9c84-671d40d2c0de");
            this.uiPanelManager1.Panels.Add(this.uiPanel10);
            this.pnlQuery.Id = new System.Guid("2548bb6d-fe93-4b3f-94b8-2c40d4f54345");
            this.uiPanelManager1.Panels.Add(this.pnlQuery);
            this.uiPanel9.Id = new System.Guid("aedabbd1-10c7-468e-b0da-db86a19460bd");
            this.uiPanelManager1.Panels.Add(this.uiPanel9);
            // 
            // Design Time Panel Info
            // 
            this.uiPanelManager1.BeginPanelInfo();
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("2d276e5d-3131-4883-bc8d-05209a06fd26"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, Janus.Windows.UI.Dock.PanelDockStyle.Right, true, new System.Drawing.Size(200, 315), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("52e794d9-fdef-434f-9d15-7ab8b83855cb"), new System.Guid("2d276e5d-3131-4883-bc8d-05209a06fd26"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("828b1af5-af11-480e-8830-a80ee1134be6"), new System.Guid("2d276e5d-3131-4883-bc8d-05209a06fd26"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("d57c55a2-950e-403d-9b47-d3264ada95dd"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(798, 70), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("65380a8a-9a1e-4609-9888-4a884844cb77"), Janus.Windows.UI.Dock.PanelDockStyle.Bottom, new System.Drawing.Size(814, 40), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("078df24e-d4e1-415e-9c84-671d40d2c0de"), Janus.Windows.UI.Dock.PanelDockStyle.Bottom, new System.Drawing.Size(814, 131), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("aedabbd1-10c7-468e-b0da-db86a19460bd"), Janus.Windows.UI.Dock.PanelDockStyle.Fill, new System.Drawing.Size(814, 144), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("2548bb6d-fe93-4b3f-94b8-2c40d4f54345"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(453, 496), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("c8c3051a-e7de-419d-8813-3d9ed0d2c251"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("01a8ba7c-d262-4ad8-85a5-61b368b88751"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("2aca5dde-9532-4755-9726-b991e4a7e551"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("084a5916-1b98-497a-b6f7-417f7bb60bb7"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("d3382b8f-656d-48c5-8ea6-c6681756d08c"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("7832d7e1-8df0-4889-aab2-862387825adb"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("a3687ab8-1543-4b85-8123-f3cc3c91c52e"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("5ddd024a-f69f-4010-9876-16805eb8ee49"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("2d276e5d-3131-4883-bc8d-05209a06fd26"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("828b1af5-af11-480e-8830-a80ee1134be6"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("52e794d9-fdef-434f-9d15-7ab8b83855cb"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("d57c55a2-950e-403d-9b47-d3264ada95dd"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("65380a8a-9a1e-4609-9888-4a884844cb77"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("aedabbd1-10c7-468e-b0da-db86a19460bd"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("078df24e-d4e1-415e-9c84-671d40d2c0de"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("2548bb6d-fe93-4b3f-94b8-2c40d4f54345"), new System.Drawing.Point(86, 151), new System.Drawing.Size(631, 313), true);
            this.uiPanelManager1.EndPanelInfo();
            // 
            // TabPageQuery
            // 
            this.TabPageQuery.Controls.Add(this.uiPanel9);
            this.TabPageQuery.Controls.Add(this.uiPanel10);
            this.TabPageQuery.Controls.Add(this.uiPanel8);
            this.TabPageQuery.Controls.Add(this.uiPanel7);
            this.TabPageQuery.Controls.Add(this.uiPanel2);
            this.TabPageQuery.Location = new System.Drawing.Point(4, 25);
            this.TabPageQuery.Name = "TabPageQuery";
            this.TabPageQuery.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TabPageQuery.Size = new System.Drawing.Size(1020, 321);
            this.TabPageQuery.TabIndex = 0;
            this.TabPageQuery.TabStop = true;
            this.TabPageQuery.Text = "انتخاب آيتمها-شرطها و ....";
            this.TabPageQuery.Visible = false;
            // 
            // uiPanel9
            // 
            this.uiPanel9.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel9.InnerContainer = this.uiPanel9Container;
            this.uiPanel9.Location = new System.Drawing.Point(3, 3);
            this.uiPanel9.Name = "uiPanel9";
            this.uiPanel9.Size = new System.Drawing.Size(814, 144);
            this.uiPanel9.TabIndex = 9;
            this.uiPanel9.Text = "Panel 9";
            // 
            // uiPanel9Container
            // 
            this.uiPanel9Container.Controls.Add(this.pnlDesignArea);
            this.uiPanel9Container.Location = new System.Drawing.Point(1, 1);
            this.uiPanel9Container.Name = "uiPanel9Container";
            this.uiPanel9Container.Size = new System.Drawing.Size(812, 142);
            this.uiPanel9Container.TabIndex = 0;
            // 
            // pnlDesignArea
            // 
            this.pnlDesignArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDesignArea.BackColor = System.Drawing.SystemColors.Info;
            this.pnlDesignArea.Location = new System.Drawing.Point(0, 0);
            this.pnlDesignArea.Name = "pnlDesignArea";
            this.pnlDesignArea.Size = new System.Drawing.Size(807, 137);
            this.pnlDesignArea.TabIndex = 1;
            // 
            // uiPanel10
            // 
            this.uiPanel10.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel10.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel10.InnerContainer = this.uiPanel10Container;
            this.uiPanel10.Location = new System.Drawing.Point(3, 147);
            this.uiPanel10.Name = "uiPanel10";
            this.uiPanel10.Size = new System.Drawing.Size(814, 131);
            this.uiPanel10.TabIndex = 8;
            // 
            // uiPanel10Container
            // 
            this.uiPanel10Container.Controls.Add(this.gridEX1);
            this.uiPanel10Container.Location = new System.Drawing.Point(1, 5);
            this.uiPanel10Container.Name = "uiPanel10Container";
            this.uiPanel10Container.Size = new System.Drawing.Size(812, 125);
            this.uiPanel10Container.TabIndex = 0;
            // 
            // gridEX1
            // 
            this.gridEX1.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.AllowColumnDrag = false;
            this.gridEX1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.AutoEdit = true;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.gridEX1.GroupByBoxVisible = false;
            gridEX1_Layout_0.IsCurrentLayout = true;
            gridEX1_Layout_0.Key = "785";
            gridEX1_Layout_0.LayoutString = resources.GetString("gridEX1_Layout_0.LayoutString");
            this.gridEX1.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[] {
            gridEX1_Layout_0});
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridEX1.RowHeaderContent = Janus.Windows.GridEX.RowHeaderContent.RowPosition;
            this.gridEX1.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.Size = new System.Drawing.Size(812, 125);
            this.gridEX1.TabIndex = 3;
            this.gridEX1.UpdateMode = Janus.Windows.GridEX.UpdateMode.CellUpdate;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.gridEX1.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEX1_CellValueChanged);
            // 
            // uiPanel8
            // 
            this.uiPanel8.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel8.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel8.InnerContainer = this.uiPanel8Container;
            this.uiPanel8.Location = new System.Drawing.Point(3, 278);
            this.uiPanel8.Name = "uiPanel8";
            this.uiPanel8.Size = new System.Drawing.Size(814, 40);
            this.uiPanel8.TabIndex = 7;
            this.uiPanel8.Text = "متن پرس وجو";
            // 
            // uiPanel8Container
            // 
            this.uiPanel8Container.Controls.Add(this.uiButton1);
            this.uiPanel8Container.Controls.Add(this.uiButton6);
            this.uiPanel8Container.Controls.Add(this.uiButton3);
            this.uiPanel8Container.Location = new System.Drawing.Point(1, 5);
            this.uiPanel8Container.Name = "uiPanel8Container";
            this.uiPanel8Container.Size = new System.Drawing.Size(812, 34);
            this.uiPanel8Container.TabIndex = 0;
            // 
            // uiButton1
            // 
            this.uiButton1.Location = new System.Drawing.Point(230, 7);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Size = new System.Drawing.Size(104, 24);
            this.uiButton1.TabIndex = 13;
            this.uiButton1.Text = "پارامتر";
            this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
            // 
            // uiButton6
            // 
            this.uiButton6.Location = new System.Drawing.Point(120, 8);
            this.uiButton6.Name = "uiButton6";
            this.uiButton6.Size = new System.Drawing.Size(104, 24);
            this.uiButton6.TabIndex = 12;
            this.uiButton6.Text = "تغيير پرس وجو";
            this.uiButton6.Click += new System.EventHandler(this.uiButton6_Click);
            // 
            // uiButton3
            // 
            this.uiButton3.Location = new System.Drawing.Point(8, 8);
            this.uiButton3.Name = "uiButton3";
            this.uiButton3.Size = new System.Drawing.Size(104, 23);
            this.uiButton3.TabIndex = 9;
            this.uiButton3.Text = "مديريت ارتباطات";
            this.uiButton3.Click += new System.EventHandler(this.uiButton3_Click);
            // 
            // uiPanel7
            // 
            this.uiPanel7.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel7.Closed = true;
            this.uiPanel7.InnerContainer = this.uiPanel7Container;
            this.uiPanel7.Location = new System.Drawing.Point(3, 3);
            this.uiPanel7.Name = "uiPanel7";
            this.uiPanel7.Size = new System.Drawing.Size(798, 70);
            this.uiPanel7.TabIndex = 6;
            this.uiPanel7.Text = "ذخيره";
            this.uiPanel7.Visible = false;
            // 
            // uiPanel7Container
            // 
            this.uiPanel7Container.Location = new System.Drawing.Point(0, 0);
            this.uiPanel7Container.Name = "uiPanel7Container";
            this.uiPanel7Container.Size = new System.Drawing.Size(798, 70);
            this.uiPanel7Container.TabIndex = 0;
            // 
            // uiPanel2
            // 
            this.uiPanel2.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel2.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel2.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
            this.uiPanel2.Location = new System.Drawing.Point(817, 3);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.SelectedPanel = this.uiPanel5;
            this.uiPanel2.Size = new System.Drawing.Size(200, 315);
            this.uiPanel2.TabIndex = 5;
            this.uiPanel2.Text = "Panel 2";
            // 
            // uiPanel6
            // 
            this.uiPanel6.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel6.Closed = false;
            this.uiPanel6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.uiPanel6.InnerContainer = this.uiPanel6Container;
            this.uiPanel6.Location = new System.Drawing.Point(4, 0);
            this.uiPanel6.Name = "uiPanel6";
            this.uiPanel6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.uiPanel6.Size = new System.Drawing.Size(196, 603);
            this.uiPanel6.TabIndex = 0;
            this.uiPanel6.Text = "موارد ذخيره شده";
            // 
            // uiPanel6Container
            // 
            this.uiPanel6Container.Controls.Add(this.trvSavedItem);
            this.uiPanel6Container.Location = new System.Drawing.Point(0, 0);
            this.uiPanel6Container.Name = "uiPanel6Container";
            this.uiPanel6Container.Size = new System.Drawing.Size(196, 603);
            this.uiPanel6Container.TabIndex = 0;
            // 
            // trvSavedItem
            // 
            this.trvSavedItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvSavedItem.Location = new System.Drawing.Point(0, 0);
            this.trvSavedItem.Mirrored = true;
            this.trvSavedItem.Name = "trvSavedItem";
            this.trvSavedItem.Size = new System.Drawing.Size(196, 603);
            this.trvSavedItem.TabIndex = 6;
            this.trvSavedItem.DoubleClick += new System.EventHandler(this.trvSavedItem_DoubleClick);
            // 
            // uiPanel5
            // 
            this.uiPanel5.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.uiPanel5.InnerContainer = this.uiPanel5Container;
            this.uiPanel5.Location = new System.Drawing.Point(4, 0);
            this.uiPanel5.Name = "uiPanel5";
            this.uiPanel5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.uiPanel5.Size = new System.Drawing.Size(196, 315);
            this.uiPanel5.TabIndex = 1;
            this.uiPanel5.Text = "جداول پايه";
            // 
            // uiPanel5Container
            // 
            this.uiPanel5Container.Controls.Add(this.trvBaseTable);
            this.uiPanel5Container.Location = new System.Drawing.Point(1, 23);
            this.uiPanel5Container.Name = "uiPanel5Container";
            this.uiPanel5Container.Size = new System.Drawing.Size(194, 291);
            this.uiPanel5Container.TabIndex = 0;
            // 
            // trvBaseTable
            // 
            this.trvBaseTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvBaseTable.Location = new System.Drawing.Point(0, 0);
            this.trvBaseTable.Mirrored = true;
            this.trvBaseTable.Name = "trvBaseTable";
            this.trvBaseTable.Size = new System.Drawing.Size(194, 291);
            this.trvBaseTable.TabIndex = 1;
            this.trvBaseTable.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.trvBaseTable_ItemDrag);
            // 
            // pnlQuery
            // 
            this.pnlQuery.Closed = true;
            this.pnlQuery.FloatingLocation = new System.Drawing.Point(86, 151);
            this.pnlQuery.FloatingSize = new System.Drawing.Size(631, 313);
            this.pnlQuery.InnerContainer = this.pnlQueryContainer;
            this.pnlQuery.Location = new System.Drawing.Point(3, 3);
            this.pnlQuery.MinimumSize = new System.Drawing.Size(631, 313);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(631, 313);
            this.pnlQuery.TabIndex = 0;
            this.pnlQuery.Text = "تغيير پرس وجو";
            this.pnlQuery.Visible = false;
            // 
            // pnlQueryContainer
            // 
            this.pnlQueryContainer.Controls.Add(this.txtMainQuery);
            this.pnlQueryContainer.Controls.Add(this.panel8);
            this.pnlQueryContainer.Controls.Add(this.txtQuery);
            this.pnlQueryContainer.Controls.Add(this.panel7);
            this.pnlQueryContainer.Controls.Add(this.panel5);
            this.pnlQueryContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlQueryContainer.Name = "pnlQueryContainer";
            this.pnlQueryContainer.Size = new System.Drawing.Size(631, 313);
            this.pnlQueryContainer.TabIndex = 0;
            // 
            // txtMainQuery
            // 
            this.txtMainQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMainQuery.Location = new System.Drawing.Point(0, 20);
            this.txtMainQuery.Multiline = true;
            this.txtMainQuery.Name = "txtMainQuery";
            this.txtMainQuery.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMainQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMainQuery.Size = new System.Drawing.Size(631, 118);
            this.txtMainQuery.TabIndex = 10;
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.uiButton12);
            this.panel8.Controls.Add(this.uiButton11);
            this.panel8.Controls.Add(this.label3);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0, 138);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(631, 40);
            this.panel8.TabIndex = 9;
            // 
            // uiButton12
            // 
            this.uiButton12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.uiButton12.Location = new System.Drawing.Point(160, 8);
            this.uiButton12.Name = "uiButton12";
            this.uiButton12.Size = new System.Drawing.Size(140, 20);
            this.uiButton12.TabIndex = 8;
            this.uiButton12.Text = "بروز کردن پرس وجو";
            this.uiButton12.Click += new System.EventHandler(this.uiButton12_Click);
            // 
            // uiButton11
            // 
            this.uiButton11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.uiButton11.Location = new System.Drawing.Point(8, 8);
            this.uiButton11.Name = "uiButton11";
            this.uiButton11.Size = new System.Drawing.Size(140, 20);
            this.uiButton11.TabIndex = 7;
            this.uiButton11.Text = "کپي در حافظه موقت";
            this.uiButton11.Click += new System.EventHandler(this.uiButton11_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(440, 16);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(171, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "پرس و جوي نوشته شده توسط کاربر";
            // 
            // txtQuery
            // 
            this.txtQuery.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtQuery.Location = new System.Drawing.Point(0, 178);
            this.txtQuery.Multiline = true;
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtQuery.Size = new System.Drawing.Size(631, 100);
            this.txtQuery.TabIndex = 8;
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.label2);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(631, 20);
            this.panel7.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(424, 0);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(182, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "پرس و جوي ايجاد شده توسط سيستم";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.uiButton10);
            this.panel5.Controls.Add(this.checkBox1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 278);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(631, 35);
            this.panel5.TabIndex = 4;
            // 
            // uiButton10
            // 
            this.uiButton10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.uiButton10.Location = new System.Drawing.Point(8, 8);
            this.uiButton10.Name = "uiButton10";
            this.uiButton10.Size = new System.Drawing.Size(170, 20);
            this.uiButton10.TabIndex = 5;
            this.uiButton10.Text = "جايگزيني با پرس وجوي سيستم";
            this.uiButton10.Click += new System.EventHandler(this.uiButton10_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.checkBox1.Location = new System.Drawing.Point(368, 8);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox1.Size = new System.Drawing.Size(250, 24);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "استفاده از پرس و جوي نوشته شده توسط کاربر";
            // 
            // tableds1
            // 
            this.tableds1.DataSetName = "Tableds";
            this.tableds1.Locale = new System.Globalization.CultureInfo("en-US");
            this.tableds1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "نمايش جزئيات";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "";
            // 
            // dataGrid1
            // 
            this.dataGrid1.CaptionVisible = false;
            this.dataGrid1.DataMember = "";
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1.Location = new System.Drawing.Point(72, 573);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(140, 58);
            this.dataGrid1.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblCount);
            this.panel6.Controls.Add(this.uiButton7);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 583);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1020, 48);
            this.panel6.TabIndex = 0;
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(280, 8);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(496, 23);
            this.lblCount.TabIndex = 5;
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiButton7
            // 
            this.uiButton7.Location = new System.Drawing.Point(16, 16);
            this.uiButton7.Name = "uiButton7";
            this.uiButton7.Size = new System.Drawing.Size(144, 23);
            this.uiButton7.TabIndex = 4;
            this.uiButton7.Text = "تبديل به Excel";
            this.uiButton7.Click += new System.EventHandler(this.uiButton7_Click);
            // 
            // uiTab1
            // 
            this.uiTab1.Controls.Add(this.TabPageQuery);
            this.uiTab1.Controls.Add(this.TabPageTableView);
            this.uiTab1.Controls.Add(this.TabPageFastReport);
            this.uiTab1.Controls.Add(this.TabPageChart);
            this.uiTab1.Controls.Add(this.TabPageGauge);
            this.uiTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTab1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.uiTab1.ImageList = this.imageList1;
            this.uiTab1.Location = new System.Drawing.Point(0, 39);
            this.uiTab1.Name = "uiTab1";
            this.uiTab1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.uiTab1.RightToLeftLayout = true;
            this.uiTab1.SelectedIndex = 0;
            this.uiTab1.Size = new System.Drawing.Size(1028, 350);
            this.uiTab1.TabIndex = 0;
            this.uiTab1.SelectedIndexChanged += new System.EventHandler(this.uiTab1_SelectedTabChanged);
            // 
            // TabPageTableView
            // 
            this.TabPageTableView.Controls.Add(this.grdResult);
            this.TabPageTableView.Controls.Add(this.dataGrid1);
            this.TabPageTableView.Controls.Add(this.panel6);
            this.TabPageTableView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.TabPageTableView.Location = new System.Drawing.Point(4, 25);
            this.TabPageTableView.Name = "TabPageTableView";
            this.TabPageTableView.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TabPageTableView.Size = new System.Drawing.Size(1020, 631);
            this.TabPageTableView.TabIndex = 1;
            this.TabPageTableView.TabStop = true;
            this.TabPageTableView.Text = "نمايش گزارش در جدول";
            this.TabPageTableView.Visible = false;
            // 
            // grdResult
            // 
            this.grdResult.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdResult.DefaultFilterRowComparison = Janus.Windows.GridEX.FilterConditionOperator.Contains;
            this.grdResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdResult.DynamicFiltering = true;
            this.grdResult.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.grdResult.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdResult.GroupByBoxVisible = false;
            this.grdResult.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdResult.Location = new System.Drawing.Point(0, 0);
            this.grdResult.Name = "grdResult";
            this.grdResult.RecordNavigator = true;
            this.grdResult.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.grdResult.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdResult.RowHeaderContent = Janus.Windows.GridEX.RowHeaderContent.RowPosition;
            this.grdResult.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdResult.Size = new System.Drawing.Size(1020, 583);
            this.grdResult.TabIndex = 26;
            this.grdResult.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.grdResult.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdResult.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.grdResult.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdResult.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdResult.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // TabPageFastReport
            // 
            this.TabPageFastReport.Controls.Add(this.previewControl1);
            this.TabPageFastReport.Controls.Add(this.groupBox1);
            this.TabPageFastReport.Location = new System.Drawing.Point(4, 25);
            this.TabPageFastReport.Name = "TabPageFastReport";
            this.TabPageFastReport.Size = new System.Drawing.Size(1020, 487);
            this.TabPageFastReport.TabIndex = 2;
            this.TabPageFastReport.TabStop = true;
            this.TabPageFastReport.Text = "نمایش و چاپ گزارش";
            // 
            // previewControl1
            // 
            this.previewControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.previewControl1.Buttons = ((FastReport.PreviewButtons)((((((((((FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Open) 
            | FastReport.PreviewButtons.Save) 
            | FastReport.PreviewButtons.Email) 
            | FastReport.PreviewButtons.Find) 
            | FastReport.PreviewButtons.Zoom) 
            | FastReport.PreviewButtons.Outline) 
            | FastReport.PreviewButtons.PageSetup) 
            | FastReport.PreviewButtons.Edit) 
            | FastReport.PreviewButtons.Watermark) 
            | FastReport.PreviewButtons.Navigator));
            this.previewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewControl1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.previewControl1.Location = new System.Drawing.Point(0, 43);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.PageOffset = new System.Drawing.Point(10, 10);
            this.previewControl1.Size = new System.Drawing.Size(1020, 444);
            this.previewControl1.TabIndex = 17;
            this.previewControl1.UIStyle = FastReport.Utils.UIStyle.VisualStudio2005;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnExit);
            this.groupBox1.Controls.Add(this.CmbShowType);
            this.groupBox1.Controls.Add(this.btnSendFax);
            this.groupBox1.Controls.Add(this.btnEmail);
            this.groupBox1.Controls.Add(this.btnDesign);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1020, 43);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // btnExit
            // 
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(12, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(53, 27);
            this.btnExit.TabIndex = 14;
            this.btnExit.Text = "خروج";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Visible = false;
            // 
            // CmbShowType
            // 
            this.CmbShowType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbShowType.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CmbShowType.FormattingEnabled = true;
            this.CmbShowType.Items.AddRange(new object[] {
            "Visual Studio",
            "Office 2003",
            "Office 2007 (blue)",
            "Office 2007 (silver)",
            "Office 2007 (black)",
            "Vista Glass"});
            this.CmbShowType.Location = new System.Drawing.Point(669, 12);
            this.CmbShowType.Name = "CmbShowType";
            this.CmbShowType.Size = new System.Drawing.Size(188, 26);
            this.CmbShowType.TabIndex = 12;
            // 
            // btnSendFax
            // 
            this.btnSendFax.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendFax.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSendFax.Location = new System.Drawing.Point(558, 12);
            this.btnSendFax.Name = "btnSendFax";
            this.btnSendFax.Size = new System.Drawing.Size(105, 27);
            this.btnSendFax.TabIndex = 13;
            this.btnSendFax.Text = "ارسال فكس";
            this.btnSendFax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSendFax.UseVisualStyleBackColor = true;
            this.btnSendFax.Click += new System.EventHandler(this.btnSendFax_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmail.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEmail.Location = new System.Drawing.Point(447, 12);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(105, 27);
            this.btnEmail.TabIndex = 0;
            this.btnEmail.Text = "ارسال ایمیل";
            this.btnEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEmail.UseVisualStyleBackColor = true;
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // btnDesign
            // 
            this.btnDesign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDesign.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDesign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDesign.Location = new System.Drawing.Point(336, 12);
            this.btnDesign.Name = "btnDesign";
            this.btnDesign.Size = new System.Drawing.Size(105, 27);
            this.btnDesign.TabIndex = 0;
            this.btnDesign.Text = "طراحي گزارش";
            this.btnDesign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDesign.UseVisualStyleBackColor = true;
            this.btnDesign.Click += new System.EventHandler(this.btnDesign_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(863, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "پوسته نمايش";
            // 
            // TabPageChart
            // 
            this.TabPageChart.Controls.Add(this.btnDelYField);
            this.TabPageChart.Controls.Add(this.btnAddYField);
            this.TabPageChart.Controls.Add(this.btnDelXField);
            this.TabPageChart.Controls.Add(this.btnAddXField);
            this.TabPageChart.Controls.Add(this.gridEX4);
            this.TabPageChart.Controls.Add(this.label7);
            this.TabPageChart.Controls.Add(this.label6);
            this.TabPageChart.Controls.Add(this.gridEX3);
            this.TabPageChart.Controls.Add(this.label5);
            this.TabPageChart.Controls.Add(this.gridEX2);
            this.TabPageChart.Controls.Add(this.chartControl1);
            this.TabPageChart.Location = new System.Drawing.Point(4, 25);
            this.TabPageChart.Name = "TabPageChart";
            this.TabPageChart.Size = new System.Drawing.Size(1020, 690);
            this.TabPageChart.TabIndex = 3;
            this.TabPageChart.TabStop = true;
            this.TabPageChart.Text = "چارت گرافیکی";
            // 
            // btnDelYField
            // 
            this.btnDelYField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelYField.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelYField.Image = global::Secretariat.Properties.Resources.Lnext;
            this.btnDelYField.Location = new System.Drawing.Point(638, 609);
            this.btnDelYField.Name = "btnDelYField";
            this.btnDelYField.Size = new System.Drawing.Size(28, 28);
            this.btnDelYField.TabIndex = 36;
            this.btnDelYField.UseVisualStyleBackColor = true;
            this.btnDelYField.Click += new System.EventHandler(this.btnDelYField_Click);
            // 
            // btnAddYField
            // 
            this.btnAddYField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddYField.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddYField.Image = global::Secretariat.Properties.Resources.Lback;
            this.btnAddYField.Location = new System.Drawing.Point(638, 575);
            this.btnAddYField.Name = "btnAddYField";
            this.btnAddYField.Size = new System.Drawing.Size(28, 28);
            this.btnAddYField.TabIndex = 35;
            this.btnAddYField.UseVisualStyleBackColor = true;
            this.btnAddYField.Click += new System.EventHandler(this.btnAddYField_Click);
            // 
            // btnDelXField
            // 
            this.btnDelXField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelXField.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelXField.Image = global::Secretariat.Properties.Resources.Lnext;
            this.btnDelXField.Location = new System.Drawing.Point(638, 477);
            this.btnDelXField.Name = "btnDelXField";
            this.btnDelXField.Size = new System.Drawing.Size(28, 28);
            this.btnDelXField.TabIndex = 34;
            this.btnDelXField.UseVisualStyleBackColor = true;
            this.btnDelXField.Click += new System.EventHandler(this.btnDelXField_Click);
            // 
            // btnAddXField
            // 
            this.btnAddXField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddXField.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddXField.Image = global::Secretariat.Properties.Resources.Lback;
            this.btnAddXField.Location = new System.Drawing.Point(638, 443);
            this.btnAddXField.Name = "btnAddXField";
            this.btnAddXField.Size = new System.Drawing.Size(28, 28);
            this.btnAddXField.TabIndex = 33;
            this.btnAddXField.UseVisualStyleBackColor = true;
            this.btnAddXField.Click += new System.EventHandler(this.btnAddXField_Click);
            // 
            // gridEX4
            // 
            this.gridEX4.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEX4.DataSource = this.bsYFields;
            this.gridEX4.DefaultFilterRowComparison = Janus.Windows.GridEX.FilterConditionOperator.Contains;
            gridEX4_DesignTimeLayout.LayoutString = resources.GetString("gridEX4_DesignTimeLayout.LayoutString");
            this.gridEX4.DesignTimeLayout = gridEX4_DesignTimeLayout;
            this.gridEX4.DynamicFiltering = true;
            this.gridEX4.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.gridEX4.GroupByBoxVisible = false;
            this.gridEX4.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridEX4.Location = new System.Drawing.Point(293, 575);
            this.gridEX4.Name = "gridEX4";
            this.gridEX4.RecordNavigator = true;
            this.gridEX4.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.gridEX4.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.gridEX4.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX4.Size = new System.Drawing.Size(339, 110);
            this.gridEX4.TabIndex = 32;
            this.gridEX4.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.gridEX4.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.gridEX4.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.gridEX4.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX4.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX4.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // bsYFields
            // 
            this.bsYFields.DataSource = typeof(DORSANEXParameter);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(507, 556);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(127, 16);
            this.label7.TabIndex = 31;
            this.label7.Text = "فیلدهای محور عمودی";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(518, 424);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 16);
            this.label6.TabIndex = 30;
            this.label6.Text = "فیلدهای محور افقی";
            // 
            // gridEX3
            // 
            this.gridEX3.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEX3.DataSource = this.bsXFields;
            this.gridEX3.DefaultFilterRowComparison = Janus.Windows.GridEX.FilterConditionOperator.Contains;
            gridEX3_DesignTimeLayout.LayoutString = resources.GetString("gridEX3_DesignTimeLayout.LayoutString");
            this.gridEX3.DesignTimeLayout = gridEX3_DesignTimeLayout;
            this.gridEX3.DynamicFiltering = true;
            this.gridEX3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.gridEX3.GroupByBoxVisible = false;
            this.gridEX3.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridEX3.Location = new System.Drawing.Point(293, 443);
            this.gridEX3.Name = "gridEX3";
            this.gridEX3.RecordNavigator = true;
            this.gridEX3.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.gridEX3.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.gridEX3.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX3.Size = new System.Drawing.Size(339, 110);
            this.gridEX3.TabIndex = 29;
            this.gridEX3.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.gridEX3.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.gridEX3.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.gridEX3.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX3.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX3.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // bsXFields
            // 
            this.bsXFields.DataSource = typeof(DORSANEXParameter);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(918, 424);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 16);
            this.label5.TabIndex = 28;
            this.label5.Text = "فیلدهای گزارش";
            // 
            // gridEX2
            // 
            this.gridEX2.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEX2.DataSource = this.bsChartField;
            this.gridEX2.DefaultFilterRowComparison = Janus.Windows.GridEX.FilterConditionOperator.Contains;
            gridEX2_DesignTimeLayout.LayoutString = resources.GetString("gridEX2_DesignTimeLayout.LayoutString");
            this.gridEX2.DesignTimeLayout = gridEX2_DesignTimeLayout;
            this.gridEX2.DynamicFiltering = true;
            this.gridEX2.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridEX2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.gridEX2.GroupByBoxVisible = false;
            this.gridEX2.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridEX2.Location = new System.Drawing.Point(672, 443);
            this.gridEX2.Name = "gridEX2";
            this.gridEX2.RecordNavigator = true;
            this.gridEX2.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.gridEX2.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.gridEX2.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX2.Size = new System.Drawing.Size(339, 243);
            this.gridEX2.TabIndex = 27;
            this.gridEX2.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.gridEX2.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.gridEX2.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.gridEX2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX2.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX2.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // bsChartField
            // 
            this.bsChartField.DataSource = typeof(DORSANEXParameter);
            // 
            // chartControl1
            // 
            this.chartControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartControl1.BackColor = System.Drawing.Color.White;
            this.chartControl1.dtChart = null;
            this.chartControl1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chartControl1.Location = new System.Drawing.Point(11, 4);
            this.chartControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.Size = new System.Drawing.Size(990, 416);
            this.chartControl1.TabIndex = 0;
            // 
            // TabPageGauge
            // 
            this.TabPageGauge.Controls.Add(this.txtMaxValue);
            this.TabPageGauge.Controls.Add(this.label15);
            this.TabPageGauge.Controls.Add(this.textBox1);
            this.TabPageGauge.Controls.Add(this.label14);
            this.TabPageGauge.Controls.Add(this.btnOkGauge);
            this.TabPageGauge.Controls.Add(this.txtRToGauge);
            this.TabPageGauge.Controls.Add(this.label12);
            this.TabPageGauge.Controls.Add(this.txtRFromGauge);
            this.TabPageGauge.Controls.Add(this.label13);
            this.TabPageGauge.Controls.Add(this.txtYToGauge);
            this.TabPageGauge.Controls.Add(this.label10);
            this.TabPageGauge.Controls.Add(this.txtYFromGauge);
            this.TabPageGauge.Controls.Add(this.label11);
            this.TabPageGauge.Controls.Add(this.txtGToGauge);
            this.TabPageGauge.Controls.Add(this.label9);
            this.TabPageGauge.Controls.Add(this.txtGFromGauge);
            this.TabPageGauge.Controls.Add(this.label8);
            this.TabPageGauge.Controls.Add(this.gaugeContainer1);
            this.TabPageGauge.Location = new System.Drawing.Point(4, 25);
            this.TabPageGauge.Name = "TabPageGauge";
            this.TabPageGauge.Size = new System.Drawing.Size(1020, 487);
            this.TabPageGauge.TabIndex = 4;
            this.TabPageGauge.TabStop = true;
            this.TabPageGauge.Text = "Gauge ایجاد ";
            // 
            // txtMaxValue
            // 
            this.txtMaxValue.Location = new System.Drawing.Point(789, 464);
            this.txtMaxValue.Name = "txtMaxValue";
            this.txtMaxValue.Size = new System.Drawing.Size(100, 23);
            this.txtMaxValue.TabIndex = 17;
            this.txtMaxValue.Text = "100";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(895, 467);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(83, 16);
            this.label15.TabIndex = 16;
            this.label15.Text = "مقدار ماکزیمم";
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(789, 345);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(130, 23);
            this.textBox1.TabIndex = 15;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(925, 348);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(75, 16);
            this.label14.TabIndex = 14;
            this.label14.Text = "مقدار گزارش";
            // 
            // btnOkGauge
            // 
            this.btnOkGauge.Location = new System.Drawing.Point(895, 609);
            this.btnOkGauge.Name = "btnOkGauge";
            this.btnOkGauge.Size = new System.Drawing.Size(103, 23);
            this.btnOkGauge.TabIndex = 13;
            this.btnOkGauge.Text = "اعمال تغییرات";
            this.btnOkGauge.UseVisualStyleBackColor = true;
            this.btnOkGauge.Click += new System.EventHandler(this.btnOkGauge_Click);
            // 
            // txtRToGauge
            // 
            this.txtRToGauge.Location = new System.Drawing.Point(598, 551);
            this.txtRToGauge.Name = "txtRToGauge";
            this.txtRToGauge.Size = new System.Drawing.Size(100, 23);
            this.txtRToGauge.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(704, 554);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(15, 16);
            this.label12.TabIndex = 11;
            this.label12.Text = "تا";
            // 
            // txtRFromGauge
            // 
            this.txtRFromGauge.Location = new System.Drawing.Point(789, 551);
            this.txtRFromGauge.Name = "txtRFromGauge";
            this.txtRFromGauge.Size = new System.Drawing.Size(100, 23);
            this.txtRFromGauge.TabIndex = 10;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(895, 554);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(111, 16);
            this.label13.TabIndex = 9;
            this.label13.Text = "محدوده قرمز رنگ از";
            // 
            // txtYToGauge
            // 
            this.txtYToGauge.Location = new System.Drawing.Point(598, 522);
            this.txtYToGauge.Name = "txtYToGauge";
            this.txtYToGauge.Size = new System.Drawing.Size(100, 23);
            this.txtYToGauge.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(704, 525);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(15, 16);
            this.label10.TabIndex = 7;
            this.label10.Text = "تا";
            // 
            // txtYFromGauge
            // 
            this.txtYFromGauge.Location = new System.Drawing.Point(789, 522);
            this.txtYFromGauge.Name = "txtYFromGauge";
            this.txtYFromGauge.Size = new System.Drawing.Size(100, 23);
            this.txtYFromGauge.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(895, 525);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(105, 16);
            this.label11.TabIndex = 5;
            this.label11.Text = "محدوده زرد رنگ از";
            // 
            // txtGToGauge
            // 
            this.txtGToGauge.Location = new System.Drawing.Point(598, 493);
            this.txtGToGauge.Name = "txtGToGauge";
            this.txtGToGauge.Size = new System.Drawing.Size(100, 23);
            this.txtGToGauge.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(704, 496);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(15, 16);
            this.label9.TabIndex = 3;
            this.label9.Text = "تا";
            // 
            // txtGFromGauge
            // 
            this.txtGFromGauge.Location = new System.Drawing.Point(789, 493);
            this.txtGFromGauge.Name = "txtGFromGauge";
            this.txtGFromGauge.Size = new System.Drawing.Size(100, 23);
            this.txtGFromGauge.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(895, 496);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 16);
            this.label8.TabIndex = 1;
            this.label8.Text = "محدوده سبز رنگ از";
            // 
            // gaugeContainer1
            // 
            this.gaugeContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(250)))));
            this.gaugeContainer1.BackFrame.FrameShape = Dundas.Gauges.WinControl.BackFrameShape.Rectangular;
            this.gaugeContainer1.BackFrame.FrameStyle = Dundas.Gauges.WinControl.BackFrameStyle.None;
            circularGauge1.BackFrame.FrameShape = Dundas.Gauges.WinControl.BackFrameShape.Circular;
            circularGauge1.BackFrame.FrameStyle = Dundas.Gauges.WinControl.BackFrameStyle.Edged;
            circularGauge1.Location.X = 0F;
            circularGauge1.Location.Y = 0F;
            circularGauge1.Name = "Default";
            circularGauge1.PivotPoint.X = 50F;
            circularGauge1.PivotPoint.Y = 50F;
            circularPointer1.Name = "Default";
            circularGauge1.Pointers.Add(circularPointer1);
            circularRange1.EndWidth = 10F;
            circularRange1.FillGradientEndColor = System.Drawing.Color.Lime;
            circularRange1.Name = "g";
            circularRange1.StartValue = 60D;
            circularRange1.StartWidth = 10F;
            circularRange2.EndValue = 60D;
            circularRange2.EndWidth = 10F;
            circularRange2.FillColor = System.Drawing.Color.Yellow;
            circularRange2.FillGradientEndColor = System.Drawing.Color.Yellow;
            circularRange2.Name = "y";
            circularRange2.StartValue = 20D;
            circularRange2.StartWidth = 10F;
            circularRange3.EndValue = 20D;
            circularRange3.EndWidth = 10F;
            circularRange3.FillColor = System.Drawing.Color.Red;
            circularRange3.Name = "r";
            circularRange3.StartValue = 0D;
            circularRange3.StartWidth = 10F;
            circularGauge1.Ranges.Add(circularRange1);
            circularGauge1.Ranges.Add(circularRange2);
            circularGauge1.Ranges.Add(circularRange3);
            circularScale1.Name = "Default";
            circularGauge1.Scales.Add(circularScale1);
            circularGauge1.Size.Height = 100F;
            circularGauge1.Size.Width = 100F;
            this.gaugeContainer1.CircularGauges.Add(circularGauge1);
            this.gaugeContainer1.InternalBackgroundPaint = false;
            this.gaugeContainer1.Location = new System.Drawing.Point(24, 16);
            this.gaugeContainer1.Name = "gaugeContainer1";
            this.gaugeContainer1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gaugeContainer1.Size = new System.Drawing.Size(342, 280);
            this.gaugeContainer1.TabIndex = 0;
            inputValue1.Name = "Default";
            this.gaugeContainer1.Values.Add(inputValue1);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // bsReports
            // 
            this.bsReports.DataSource = typeof(RepGenReports);
            // 
            // bsReportGroup
            // 
            this.bsReportGroup.DataSource = typeof(DORSANEXParameter);
            // 
            // tableds2
            // 
            this.tableds2.DataSetName = "Tableds";
            this.tableds2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bsParam
            // 
            this.bsParam.DataSource = typeof(RepGenReportParam);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.toolStripSeparator7,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1028, 39);
            this.toolStrip1.TabIndex = 22;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSave.Image = global::Secretariat.Properties.Resources.apply_f2;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(72, 36);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolStripButton1.Image = global::Secretariat.Properties.Resources.Cancel;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(60, 36);
            this.toolStripButton1.Text = "خروج";
            this.toolStripButton1.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmQueryBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1028, 389);
            this.Controls.Add(this.uiTab1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "frmQueryBuilder";
            this.Text = "گزارش ساز";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmQueryBuilder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).EndInit();
            this.TabPageQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel9)).EndInit();
            this.uiPanel9Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel10)).EndInit();
            this.uiPanel10.ResumeLayout(false);
            this.uiPanel10Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel8)).EndInit();
            this.uiPanel8.ResumeLayout(false);
            this.uiPanel8Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel7)).EndInit();
            this.uiPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel2)).EndInit();
            this.uiPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel6)).EndInit();
            this.uiPanel6.ResumeLayout(false);
            this.uiPanel6Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanel5)).EndInit();
            this.uiPanel5.ResumeLayout(false);
            this.uiPanel5Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuery)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQueryContainer.ResumeLayout(false);
            this.pnlQueryContainer.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tableds1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            this.panel6.ResumeLayout(false);
            this.uiTab1.ResumeLayout(false);
            this.TabPageTableView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdResult)).EndInit();
            this.TabPageFastReport.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.TabPageChart.ResumeLayout(false);
            this.TabPageChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsYFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsXFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsChartField)).EndInit();
            this.TabPageGauge.ResumeLayout(false);
            this.TabPageGauge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReportGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableds2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsParam)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Janus.Windows.UI.Dock.UIPanelManager uiPanelManager1;
        private Janus.Windows.UI.Dock.UIPanel pnlQuery;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer pnlQueryContainer;
        private Tableds tableds1;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.ImageList ImgLayout;
        private System.Windows.Forms.ImageList ImgToolbox;
        private System.Windows.Forms.ImageList ImgReport;
        private Janus.Windows.UI.Dock.UIPanel uiPanel9;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel9Container;
        private System.Windows.Forms.Panel pnlDesignArea;
        private Janus.Windows.UI.Dock.UIPanel uiPanel10;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel10Container;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.UI.Dock.UIPanel uiPanel8;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel8Container;
        private Janus.Windows.EditControls.UIButton uiButton6;
        private Janus.Windows.EditControls.UIButton uiButton3;
        private Janus.Windows.UI.Dock.UIPanel uiPanel7;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel7Container;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanel2;
        private Janus.Windows.UI.Dock.UIPanel uiPanel5;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel5Container;
        private MirroredControls.MirroredTreeView trvBaseTable;
        private Janus.Windows.UI.Dock.UIPanel uiPanel6;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel6Container;
        private MirroredControls.MirroredTreeView trvSavedItem;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblCount;
        private Janus.Windows.EditControls.UIButton uiButton7;
        private System.Windows.Forms.TabControl uiTab1;
        private System.Windows.Forms.TabPage TabPageTableView;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox checkBox1;
        private Janus.Windows.EditControls.UIButton uiButton10;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtQuery;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label3;
        private Janus.Windows.EditControls.UIButton uiButton11;
        private Janus.Windows.EditControls.UIButton uiButton12;
        private System.Windows.Forms.TextBox txtMainQuery;
        private Tableds tableds2;
        private System.Windows.Forms.TabPage TabPageFastReport;
        private System.Windows.Forms.TabPage TabPageChart;
        private ChartControl chartControl1;
        private System.Windows.Forms.TabPage TabPageGauge;
        private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer1;
        private Janus.Windows.GridEX.GridEX grdResult;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ComboBox CmbShowType;
        private System.Windows.Forms.Button btnSendFax;
        private System.Windows.Forms.Button btnEmail;
        private System.Windows.Forms.Button btnDesign;
        private System.Windows.Forms.Label label1;
        private FastReport.Preview.PreviewControl previewControl1;
        private Janus.Windows.GridEX.GridEX gridEX2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.BindingSource bsChartField;
        private System.Windows.Forms.BindingSource bsXFields;
        private System.Windows.Forms.BindingSource bsYFields;
        private Janus.Windows.GridEX.GridEX gridEX4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private Janus.Windows.GridEX.GridEX gridEX3;
        private System.Windows.Forms.Button btnAddXField;
        private System.Windows.Forms.Button btnDelXField;
        private System.Windows.Forms.Button btnDelYField;
        private System.Windows.Forms.Button btnAddYField;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtGToGauge;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtGFromGauge;
        private System.Windows.Forms.TextBox txtRToGauge;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtRFromGauge;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtYToGauge;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtYFromGauge;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnOkGauge;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtMaxValue;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.BindingSource bsReportGroup;
        private System.Windows.Forms.BindingSource bsReports;
        private Janus.Windows.EditControls.UIButton uiButton1;
        private System.Windows.Forms.BindingSource bsParam;
        private System.Windows.Forms.TabPage TabPageQuery;
        private System.Windows.Forms.TabPage TabPage2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
    }
}
