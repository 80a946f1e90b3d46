/*
 * Builds SQL SELECT queries visually and shows their results in several views. Tables are dragged
 * from a tree onto a design panel owned by QueryBuilderManager, and each field's output, alias,
 * sort, aggregate and filter settings live in the in-memory FilterTable bound to gridEX1. The
 * manager turns that table into SQL, and LoadQuery turns saved SQL text back into tables, grid
 * rows and relation lines by searching for keywords. Switching tabs drives execution: selecting
 * the table tab runs the query on a background filler into dataGrid1, and the report, chart and
 * gauge tabs all read their data from dataGrid1's data set. Saving stores the query text through
 * SavedViewDAL and closes the form with OK, while fax and email first export the previewed report
 * to a temporary PDF.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.IO;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Threading;

using FastReport;
using FastReport.Utils;
using Utils = FastReport.Utils;
using FastReport.Design.PageDesigners.Code;
using FastReport.Design.PageDesigners.Page;
using FastReport.Design.Toolbars;

using System.Data;
using System.Configuration;
using Janus.Windows.UI.Dock;


using Janus.Windows.EditControls;
using Janus.Windows.UI.CommandBars;

using Janus.Windows.GridEX;
using MirroredControls;

using JalnovoAccWin;

using Janus.Data;
using DORSANEXLogic;
using System.Collections.Generic;


namespace Secretariat
{
    /// <summary>
    /// Summary description for frmQueryBuilder.
    /// </summary>
    public partial class frmQueryBuilder : frmBase
    {

        #region Fast_Reports
        /// <summary>
        /// Result set registered with the report under the name "MasterData"; PreparingViewer
        /// assigns it just before the report is built.
        /// </summary>
        private DataSet m_MasterDataSet;
        /// <summary>
        /// Registered as "DetailData" only when m_DataMode is DataFromFRX.
        /// </summary>
        private DataSet m_DetailDataSet;
        /// <summary>
        /// Report created by InitFastReport and shown in previewControl1; design, preview, fax and
        /// email all do nothing while IsRunning is true.
        /// </summary>
        public Report FReport;
        /// <summary>
        /// Set by InitFastReport to the full path of FReportFile.
        /// </summary>
        private string FReportsFolder;
        /// <summary>
        /// Path of the .frx file, StartupPath\ReportGen\&lt;ReportID&gt;.frx; it is reloaded before
        /// every design and preview so saved design changes take effect.
        /// </summary>
        private string FReportFile;
        /// <summary>
        /// Passed to Image.FromFile by SetImage; if the load fails, the logo cell stays null.
        /// </summary>
        private string m_ImagePath;
        private DataMode m_DataMode;     
        /// <summary>
        /// When not null, each entry is pushed into the report as a parameter value by
        /// RegisterData.
        /// </summary>
        private List<DORSANEXParameter> m_Param;
        private string m_FaxNumber;
        private string m_FaxSubject;

        /// <summary>
        /// A fresh GUID string per load; it names both the .frx file and the Excel export.
        /// </summary>
        string ReportID;
        #endregion

	/// <summary>
	/// Query text passed to the constructor; a non-empty value creates the manager with true and is
	/// parsed on load, and btnSave overwrites it with the text it stores.
	/// </summary>
	public string Query="";
	/// <summary>
	/// -1 means the query is new; otherwise it holds the saved view's ID, which Save receives to
	/// update that view and returns afterwards.
	/// </summary>
	public int _LoadedID=-1;
	/// <summary>
	/// Holds "FilterTable", with one row per field keyed by its TableName column in "table.field"
	/// form; it is bound to gridEX1 and is the input to every _Manager.CreateQuery call.
	/// </summary>
	DataSet dsFilterTable = new DataSet();
	/// <summary>
	/// Set while the cell-change handler writes a cell itself, so the nested CellValueChanged event
	/// returns at once instead of validating again.
	/// </summary>
	bool InnerAction = false;
 /// <summary>
 /// Last query built by CreateQuery.
 /// </summary>
 private String _Query;
        private String _FileName;
        private String _Constring;

        /// <summary>
        /// Latest result set; the viewer, chart and gauge paths replace it with dataGrid1's current
        /// data set.
        /// </summary>
        DataSet dsResult = null;
        /// <summary>
        /// NeedApply2 gates the table-view refresh in uiTab1_SelectedTabChanged; NeedApply3 and
        /// NeedApply4 are set alongside it.
        /// </summary>
        bool NeedApply2 = false;
        bool NeedApply3 = false;
        bool NeedApply4 = false;

        /// <summary>
        /// When true, the next table-view preparation runs the query again instead of reusing
        /// dsResult.
        /// </summary>
        bool NeedRequery = false;

        /// <summary>
        /// Owns the tables and relation lines drawn on pnlDesignArea and each field's check state,
        /// and builds the SQL text from FilterTable.
        /// </summary>
        QueryBuilderManager _Manager = null;


        /// <summary>
        /// InitializeComponent is not called here, so every control field stays null.
        /// </summary>
        public frmQueryBuilder()
        {
           
        }
        /// <summary>
        /// Report parameters; they are edited in frmManageParameters and replaced only when that
        /// dialog returns OK.
        /// </summary>
        public List<RepGenReportParam> Param { get; set; }
        
        /// <summary>
        /// repKind decides which result tabs remain; qu, when given, is parsed into the designer on
        /// load.
        /// </summary>
        public frmQueryBuilder(ReportKind repKind, String qu="")
        {
            // Must run before anything below, which touches the controls it creates.
            InitializeComponent();

            Param = new List<RepGenReportParam>();

            Query = qu;
            // Drag-and-drop handlers for the design panel are wired here rather than in the
            // designer file.
            pnlDesignArea.DragDrop += new DragEventHandler(pnlDesignArea_DragDrop);
            pnlDesignArea.DragEnter += new DragEventHandler(pnlDesignArea_DragEnter);
            this.trvBaseTable.DragDrop += new DragEventHandler(trvBaseTable_DragDrop);

            // PrintReport removes the chart and gauge tabs, ChartReport removes the gauge tab, and
            // GaugeReport removes the chart tab and hides the report tab, which stays in TabPages;
            // any other kind keeps every tab.
            switch (repKind)
            {
                case ReportKind.PrintReport:
                    TabPageChart.Visible = false;
                    TabPageGauge.Visible = false;
                    uiTab1.TabPages.Remove(TabPageChart);
                    uiTab1.TabPages.Remove(TabPageGauge);
                    this.Text = "گزارش جدولی";
                    break;
                case ReportKind.ChartReport:
                    TabPageChart.Visible = true;
                    TabPageGauge.Visible = false;
                    uiTab1.TabPages.Remove(TabPageGauge);
                    this.Text = "گزارش نمودار گرافیکی";
                    break;
                case ReportKind.GaugeReport:
                    TabPageChart.Visible = false;
                    TabPageGauge.Visible = true;
                    uiTab1.TabPages.Remove(TabPageChart);
                    TabPageFastReport.Visible = false;
                    this.Text = "گزارش نمودار عقربه ای";
                    break;
               
            }
        }
        private void frmQueryBuilder_Load(object sender, System.EventArgs e)
        {

            
            // A new ID on each load means each form instance works on its own .frx file, which
            // CheckFileExist creates empty when it is first needed.
            ReportID = GetNewReportID();

            Cursor = Cursors.WaitCursor;
            // Lets LoadTables add rows to FiledsList without the typed data set checking its
            // constraints.
            tableds1.EnforceConstraints = false;
            

            // The manager is told whether it starts from existing query text.
            if (Query == "")
                _Manager = new QueryBuilderManager(false);
            else
                _Manager = new QueryBuilderManager(true);
            // FilterTable columns are added in this fixed order because the Set...InGrid helpers,
            // ProcessOrderBy and SetWhereItem add rows with positional arrays: TableName, output,
            // Alias, SortType, SortOrder, AggregateFunction, Filter.
            dsFilterTable.Tables.Add("FilterTable");
            DataTable dtblnew = dsFilterTable.Tables["FilterTable"];
            DataColumn dclmnew = new DataColumn("TableName", typeof(string));

            dtblnew.Columns.Add(dclmnew);

            dclmnew = new DataColumn("output", typeof(bool));
            dtblnew.Columns.Add(dclmnew);

            dclmnew = new DataColumn("Alias", typeof(string));
            dtblnew.Columns.Add(dclmnew);

            dclmnew = new DataColumn("SortType", typeof(int));
            dtblnew.Columns.Add(dclmnew);

            dclmnew = new DataColumn("SortOrder", typeof(int));
            dtblnew.Columns.Add(dclmnew);

            dclmnew = new DataColumn("AggregateFunction", typeof(int));
            dtblnew.Columns.Add(dclmnew);

            dclmnew = new DataColumn("Filter", typeof(string));
            dtblnew.Columns.Add(dclmnew);

            // Adds Filter1 through Filter7; SetWhereItem writes the second and later OR terms of a
            // condition into these by position.
            for (int i = 1; i < 8; i++)
            {
                dclmnew = new DataColumn("Filter" + i.ToString(), typeof(string));
                dtblnew.Columns.Add(dclmnew);
            }  
          
            // Binding comes first because RootTable's columns exist only after SetDataBinding, and
            // the value-list setup below looks them up by key.
            gridEX1.SetDataBinding(dsFilterTable.Tables["FilterTable"], "");
            this._Manager.Container =this.pnlDesignArea;
            // SortType stores 0 or 1; ProcessOrderBy writes 1 for ASC and 0 for anything else.
            gridEX1.RootTable.Columns["SortType"].HasValueList=true;
            GridEXValueListItemCollection cl=gridEX1.RootTable.Columns["SortType"].ValueList;
            cl.Clear();
            cl.Add(new GridEXValueListItem(0,"نزولي"));
            cl.Add(new GridEXValueListItem(1,"صعودي")); 

            // Aggregate codes 0 (none), 1 SUM, 2 COUNT, 3 MAX, 4 MIN and 5 IN; LoadQuery writes
            // the same codes when it recognises these functions.
            gridEX1.RootTable.Columns["AggregateFunction"].HasValueList = true;
            cl = gridEX1.RootTable.Columns["AggregateFunction"].ValueList;
            cl.Clear();
            cl.Add(new GridEXValueListItem(0, ""));
            cl.Add(new GridEXValueListItem(1, "SUM"));
            cl.Add(new GridEXValueListItem(2, "COUNT"));
            cl.Add(new GridEXValueListItem(3, "MAX"));
            cl.Add(new GridEXValueListItem(4, "MIN"));
            cl.Add(new GridEXValueListItem(5, "IN"));

            // Starts with only position 1; UpdateSortOrderList widens the list to one past the
            // largest order in use.
            gridEX1.RootTable.Columns["SortOrder"].HasValueList = true;
            cl = gridEX1.RootTable.Columns["SortOrder"].ValueList;
            cl.Clear();
            cl.Add(new GridEXValueListItem(1, "1"));


            // Trees first, then the drop-down binding, then the report list; the starting query is
            // parsed last, since parsing adds tables and reloads FiledsList.
            this.LoadBaseViewTree();
            this.LoadAllTableViewTree();
            this.SetDataSource();

            LoadReportGroup();
            LoadReportList();
            // An initial query is parsed like a saved view rather than being put into the user
            // query box.
            if (Query != "")
                LoadQuery("", Query, false);

            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Returns a new random GUID as a string.
        /// </summary>
        private String GetNewReportID()
        {
            return System.Guid.NewGuid().ToString();

        }

        private  void LoadReportGroup()
        {
        }

        /// <summary>
        /// Reads every report row and copies it into a RepGenReports object for bsReports.
        /// int.Parse and the Guid constructor throw on a null or malformed value, which aborts the
        /// whole list.
        /// </summary>
        private void LoadReportList()
        {
            List<RepGenReports> reps = new List<RepGenReports>();
            DataSet dsReps = new DataSet();
            dsReps.Tables.Add("Table1");
            string selectQuery = RepGenReports.SelectAllQuery();

            SqlHelper.FillData(selectQuery, out dsReps);
            // FillData may return no tables, in which case the list is bound empty.
            if (dsReps.Tables.Count > 0)
            {
                foreach (DataRow repRow in dsReps.Tables[0].Rows)
                {
                    RepGenReports rep = new RepGenReports();
                    rep.GaugeDesc = repRow["GaugeDesc"].ToString();
                    rep.GaugeName = repRow["GaugeName"].ToString();
                    rep.ChartDesc = repRow["ChartDesc"].ToString();
                    rep.ChartName = repRow["ChartName"].ToString();
                    rep.ReportKindCode = int.Parse(repRow["ReportKindCode"].ToString());

                    rep.GRepGenGroupID = new Guid(repRow["GRepGenGroupID"].ToString());
                    rep.GRepGenGroupName = repRow["RepGenGroupName"].ToString();
                    rep.GRepGenReportsId = new Guid(repRow["GRepGenReportsId"].ToString());
                    rep.ReportDesc = repRow["ReportDesc"].ToString();
                    rep.ReportName = repRow["ReportName"].ToString();
                    rep.ReportQuery = repRow["ReportQuery"].ToString();
                    

                    reps.Add(rep);
                }
            }

            bsReports.DataSource = reps;
        }
        
	

	#region Methods

	
	/// <summary>
	/// Builds the "Tables" drop-down used to pick the TableName of a FilterTable row. It lists
	/// FiledsList grouped by table name, displays SelectedFullName and stores SelectedFullValue in
	/// the cell, so the cell holds the "table.field" key used throughout the form.
	/// </summary>
	private void SetDataSource()
	{	
        GridEXDropDown dp;
        dp = gridEX1.DropDowns.Add("Tables");
        dp.Columns.Clear();
        GridEXColumn c1= new GridEXColumn();
        c1.Key="TableKey";
        c1.DataMember = this.tableds1.FiledsList.TableNameColumn.ColumnName;
        c1.Caption = "نام جدول";
        c1.Width = 75;
        dp.Columns.Add(c1);

        // Groups the drop-down by its table-name column, so each table's fields appear together.
        Janus.Windows.GridEX.GridEXGroup dpGroup = new Janus.Windows.GridEX.GridEXGroup(c1);
        dp.Groups.Add(dpGroup);

        c1 = new GridEXColumn();
        c1.Key = "ColumnKey";
        c1.DataMember = this.tableds1.FiledsList.FieldNameColumn.ColumnName;
        c1.Caption = "نام فيلد";
        c1.Width = 175;
        dp.Columns.Add(c1);
        dp.DisplayMember = this.tableds1.FiledsList.SelectedFullNameColumn.ColumnName;
        dp.ValueMember = this.tableds1.FiledsList.SelectedFullValueColumn.ColumnName;
        gridEX1.RootTable.Columns["TableName"].DropDown = dp;
        // Bound once to FiledsList; LoadTables later refills the same table, so the drop-down
        // follows without rebinding.
        gridEX1.DropDowns["Tables"].SetDataBinding(this.tableds1.FiledsList,"");
	}
	/// <summary>
	/// Rebuilds FiledsList from the manager. Each entry is a semicolon-separated string with at
	/// least three parts; for example "Emp;e;Name" becomes the row {"Emp", "Name", "Emp.Name",
	/// "e.Name"}, with values filling FiledsList's columns in declared order. Fewer than three
	/// parts throws IndexOutOfRangeException.
	/// </summary>
	private void LoadTables()
	{
		ArrayList List =_Manager.getAllTableAndFields();
		// Cleared first so that repeated calls after each add or remove do not duplicate fields.
		this.tableds1.FiledsList.Rows.Clear();
		for(int x=0; x<List.Count; x++)
		{
			
			string []Names =List[x].ToString().Split(";".ToCharArray());
			this.tableds1.FiledsList.Rows.Add(new object[]{Names[0], Names[2],Names[0]+"."+Names[2],Names[1]+"."+Names[2]});
		}
	}
	/// <summary>
	/// Fills the saved-item tree with one flat node per saved view, with Title as text and the ID
	/// string as Tag; double-click and the context menu read that Tag as the ID.
	/// </summary>
	public void LoadAllTableViewTree()
	{
		this.trvSavedItem.Nodes.Clear();
		foreach (DataRow row in SecretariatDAL.SavedViewDAL.SelectAll().Rows)
			this.trvSavedItem.Nodes.Add(new TreeNode(row["Title"].ToString()) { Tag = row["ID"].ToString() });
	}
	/// <summary>
	/// Fills the base-table tree with every dbo table and view from INFORMATION_SCHEMA, grouped
	/// under one heading node per kind. Each leaf shows the form name from SecCustomForms, or the
	/// table name when none exists, and carries the table name in Tag.
	/// </summary>
	public void LoadBaseViewTree()
	{
		this.trvBaseTable.Nodes.Clear();
		DataSet dsViews = new DataSet();
		dsViews.Tables.Add("Table1");
		// The UDT prefix is tested before TABLE_TYPE, so a UDT base table falls in group 1;
		// ordering by Id makes each group's rows contiguous.
		string selectQuery =
			" SELECT TABLE_NAME as ViewName," +
			" CASE" +
			" WHEN TABLE_NAME LIKE 'UDT%' THEN N'جدول bpms' " +
			" WHEN TABLE_TYPE = 'BASE TABLE' THEN N'جدول اصلی' " +
			" ELSE  N'جدول مجازی' END as [Name]," +
			" CASE" +
			" WHEN TABLE_NAME LIKE 'UDT%' THEN 1" +
			" WHEN TABLE_TYPE = 'BASE TABLE' THEN 2" +
			" ELSE  3 END as [Id]," +
			" isnull(scf.FormName, TABLE_NAME) as FormName" +
			" FROM INFORMATION_SCHEMA.TABLES" +
			" left outer Join SecCustomForms scf on TABLE_NAME = scf.TableName" +
			" WHERE TABLE_SCHEMA = 'dbo'" +
			" Order By Id, TABLE_NAME";

		SqlHelper.FillData(selectQuery, out dsViews);
		// Because rows arrive sorted by Id, a new heading node is started only when Id changes;
		// for example, Ids 1,1,2,3,3 produce three headings.
		int lastGroupId = -1;
		if (dsViews.Tables.Count > 0)
		{
			TreeNode groupNode = null;
			DataTable dtViews = dsViews.Tables[0];
			for (int x = 0; x < dtViews.Rows.Count; x++)
			{
				DataRow viewRow = dtViews.Rows[x];
				if (Convert.ToInt32(viewRow["Id"]) != lastGroupId)
				{
					groupNode = new TreeNode();
					groupNode.Text = viewRow["Name"].ToString();
					// An empty Tag marks a heading; ItemDrag does not start a drag for it.
					groupNode.Tag = "";
					this.trvBaseTable.Nodes.Add(groupNode);
					lastGroupId = Convert.ToInt32(viewRow["Id"]);
				}
				TreeNode viewNode = new TreeNode();
				viewNode.Text = viewRow["FormName"].ToString();
				viewNode.Tag = viewRow["ViewName"].ToString();
				groupNode.Nodes.Add(viewNode);
			}
		}
	}
	

	#region Perpairing Frm
	/// <summary>
	/// Starts a copy drag carrying "TableName-DisplayText" as text, which pnlDesignArea_DragDrop
	/// splits apart; heading nodes, whose Tag is empty, start no drag.
	/// </summary>
	private void trvBaseTable_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
	{
      
		this.trvBaseTable.AllowDrop=true;
		this.pnlDesignArea.AllowDrop=true;
        // For example, Tag "Orders" and text "Order form" produce the drag text "Orders-Order
        // form".
        if ((e.Item as TreeNode).Tag.ToString()!="")
		    this.trvBaseTable.DoDragDrop((e.Item as TreeNode).Tag?.ToString()+"-"+(e.Item as TreeNode).Text, DragDropEffects.Copy);
  
	}
	/// <summary>
	/// Adds the dropped table to the design surface at the drop point and refreshes the field list.
	/// The text is split on every '-', so only the first two pieces are used, and a hyphen inside
	/// the table name shifts them.
	/// </summary>
	private void pnlDesignArea_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
	{
		string item = e.Data.GetData(DataFormats.Text).ToString();

		string[] items=item.Split("-".ToCharArray());
		
		// The drag event gives screen coordinates; the manager needs coordinates relative to the
		// panel.
		Point dropPoint=this.pnlDesignArea.PointToClient(new Point(e.X, e.Y));
		this._Manager.AddTable(items[0], items[1], dropPoint.X, dropPoint.Y);
		LoadTables();
	}
	private void trvBaseTable_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
	{

		
	}

	/// <summary>
	/// Accepts any dragged data as a copy; the payload is only read on drop.
	/// </summary>
	private void pnlDesignArea_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
	{
            e.Effect = DragDropEffects.Copy;      
	}
	
	
	/// <summary>
	/// Reacts to grid edits. An output change is pushed to the manager's field check state, a
	/// sort-order change rebuilds the sort list, and an aggregate choice is validated against the
	/// row's field. Any exception is swallowed by the empty catch, so a failed lookup leaves the
	/// cell as the user set it.
	/// </summary>
	private void gridEX1_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
	{
		if(InnerAction)
			return;
		InnerAction=false;
		try
		{
			if(e.Column.Key.ToUpper()=="OUTPUT")
			{	
				DataRowView drv=(DataRowView)this.gridEX1.GetRow().DataRow;
				this._Manager.SetThisFieldCheckStatus(drv["TableName"].ToString(), Convert.ToBoolean(this.gridEX1.GetValue(e.Column)));
			}
			if(e.Column.Key.ToUpper()=="SORTORDER")
			{
				this.UpdateSortOrderList();
			}
			if(e.Column.Key.ToUpper()=="AggregateFunction".ToUpper())
			{
				DataRowView drv=(DataRowView)this.gridEX1.GetRow().DataRow;
				if(this.gridEX1.GetValue(e.Column).ToString()=="0")
					return;
				if(drv["TableName"]==System.DBNull.Value|| drv["TableName"].ToString()==string.Empty)
				{
					// A row with no field cannot take an aggregate, so the code is reset to 0
					// under InnerAction to keep the nested event from running this check again.
					InnerAction=true;
					this.gridEX1.SetValue(e.Column, 0);
					InnerAction=false;
					return;
				}
				// Splits the key at its first dot; for example, "Emp.Name" gives p=3, table "Emp"
				// and column "Name".
				int p =drv["TableName"].ToString().IndexOf(".");
				string tableName=drv["TableName"].ToString().Substring(0,p);
				string ColName =drv["TableName"].ToString().Substring(p+1);

				HRTableView vw = (_Manager.findTableByNameAndAlias(tableName));
				// Only SUM (code 1) is refused, and only for fields whose DataType contains CHAR;
				// the other aggregates pass unchecked.
				if(this.gridEX1.GetValue(e.Column).ToString()=="1" && vw.findFiledByName(ColName).DataType.ToUpper().IndexOf("CHAR")>=0)
				{
					MessageBox.Show("با توجه به نوع فیلد این انتخاب معتبر نمی باشد");
					InnerAction=true;
					this.gridEX1.SetValue(e.Column, 0);
					InnerAction=false;
					return;
				}

			}
		}
		catch
		{
		}
    }

    #endregion

	/// <summary>
	/// Lets the SortOrder drop-down offer every position in use plus the next one. For example,
	/// existing orders 1 and 3 give the choices 1 to 4, and an empty table gives only 1.
	/// </summary>
	public void UpdateSortOrderList()
	{
		int maxVal=0;
		// Commits the pending edit so the value just chosen is in the DataTable before the scan.
		gridEX1.UpdateData();
		for(int i=0; i< this.dsFilterTable.Tables["FilterTable"].Rows.Count ; i++)
		{
			if(this.dsFilterTable.Tables["FilterTable"].Rows[i]["SortOrder"]!=System.DBNull.Value && this.dsFilterTable.Tables["FilterTable"].Rows[i]["SortOrder"].ToString().Trim()!="")
			{
				if(Convert.ToInt32(this.dsFilterTable.Tables["FilterTable"].Rows[i]["SortOrder"])>maxVal)
					maxVal =Convert.ToInt32(this.dsFilterTable.Tables["FilterTable"].Rows[i]["SortOrder"]);
			}
		}
		GridEXValueListItemCollection cl=gridEX1.RootTable.Columns["SortOrder"].ValueList;
		cl.Clear();
		for(int j=1; j<=maxVal+1; j++)
		{
			cl.Add(new GridEXValueListItem(j, j.ToString()));
		}
	}
	/// <summary>
	/// Sets the output flag for a "table.field" key, ignoring empty keys and "table.*" wildcards.
	/// Every non-deleted row with that key is updated; if none exists, a new row is added with
	/// aggregate 0.
	/// </summary>
	public void SetOutPutItemInGrid(string key, bool newValue)
	{
		if(key!="" && key.IndexOf(".*")<0)
		{
			bool found =false;
			for(int i=0; i< this.dsFilterTable.Tables["FilterTable"].Rows.Count ; i++)
			{
				if(this.dsFilterTable.Tables["FilterTable"].Rows[i].RowState!=DataRowState.Deleted 
                    && this.dsFilterTable.Tables["FilterTable"].Rows[i]["TableName"].ToString()==key)
				{
					if(newValue)
						this.dsFilterTable.Tables["FilterTable"].Rows[i]["outPut"]=newValue;
					else
					{
						this.dsFilterTable.Tables["FilterTable"].Rows[i]["outPut"]=newValue;
					} 
					found=true;
				}
			}
			if(!found)
			{
				// Positional values follow FilterTable's column order: TableName, output, Alias,
				// SortType, SortOrder, AggregateFunction, Filter.
				this.dsFilterTable.Tables["FilterTable"].Rows.Add(
					new object[]{key,newValue,null, null, null,0, null});
				
			}
		}
	}
	/// <summary>
	/// Removes every FilterTable row whose key's table part, the text before its first dot, equals
	/// the removed table, then reloads the field list. A key with no dot makes Substring throw.
	/// </summary>
	public void updateTableSource(string DeletedTableName)
	{
		int n=dsFilterTable.Tables["FilterTable"].Rows.Count;
		for(int i=0; i< n ; )
		{
			string tableName = dsFilterTable.Tables["FilterTable"].Rows[i]["TableName"].ToString();
			int dot =tableName.IndexOf(".");
			tableName = tableName.Substring(0,dot);
			if( tableName== DeletedTableName)
			{
				dsFilterTable.Tables["FilterTable"].Rows[i].Delete();
				// AcceptChanges detaches the deleted row, so the table shrinks and i is not
				// advanced; it also commits every other pending change in FilterTable.
				this.dsFilterTable.Tables["FilterTable"].AcceptChanges();
				n--;
			}
			else
				i++;
		}
		this.updateTableSource();
	}
	/// <summary>
	/// Only reloads FiledsList from the manager's current tables.
	/// </summary>
	public void updateTableSource()
	{	
		
				
		this.LoadTables();
	}
	/// <summary>
	/// Builds SQL from FilterTable through the manager. The user's text replaces it only when
	/// checkBox1 is checked and the text is non-empty and starts with SELECT. The result is also
	/// kept in _Query.
	/// </summary>
	private string CreateQuery()
	{

        string query = _Manager.CreateQuery(dsFilterTable.Tables["FilterTable"]);
        if (checkBox1.Checked )
            if ( this.txtQuery.Text.Trim() != "")
                if (ValidQuery(this.txtQuery.Text.Trim()))
			query=this.txtQuery.Text.Trim();
        _Query = query;
        return query;
	}
	/// <summary>
	/// Accepts text beginning with SELECT in any letter case; it reads txtQuery directly, and both
	/// callers pass that same trimmed text.
	/// </summary>
	private bool ValidQuery(string s)
	{
		bool b=true;
		if(!this.txtQuery.Text.Trim().ToUpper().StartsWith("SELECT"))
			b=false;
		
		return b;
	}
    /// <summary>
    /// Synchronous way to fill the table view. It runs the query only when a requery is due or no
    /// result exists yet, then binds the result to dataGrid1 as read-only with a row count.
    /// </summary>
    private void PreparingInTable()
    {
        this.TabPageTableView.ImageIndex = 0;
        // The tab icon is set and painted before the blocking query so the user sees activity.
        Application.DoEvents();
        Cursor = Cursors.WaitCursor;
        if (NeedRequery || dsResult == null)
        {
            dsResult = new DataSet();
            dsResult.Tables.Add("Table1");
            string query = CreateQuery();
            SqlHelper.FillData(query, out dsResult);
            NeedRequery = false;
        }
        DataView rowView = dsResult.Tables[0].DefaultView;
        // Prevents deletes, edits and additions through the bound view.
        rowView.AllowDelete = rowView.AllowEdit = rowView.AllowNew = false;
        
        this.lblCount.Text = dsResult.Tables[0].Rows.Count.ToString() + "  ركورد ";
       
        dataGrid1.DataSource = dsResult.Tables[0];

        this.TabPageTableView.ImageIndex = -1;
        this.Cursor = Cursors.Default;
    }
    private void uiButton2_Click(object sender, System.EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        PreparingInTable();
        Cursor=Cursors.Default;
    }
    /// <summary>
    /// Opens the relation editor on the same manager, so relations changed there are used by the
    /// next CreateQuery.
    /// </summary>
    private void uiButton3_Click(object sender, System.EventArgs e)
    {
        frmManageRelation frm = new frmManageRelation(_Manager);
        frm.ShowDialog();
    }
    /// <summary>
    /// Loads the double-clicked saved view and records its ID so the next save updates that view.
    /// Convert.ToInt32 throws if the Tag is not numeric.
    /// </summary>
    private void trvSavedItem_DoubleClick(object sender, System.EventArgs e)
    {
        if (this.trvSavedItem.SelectedNode == null)
            return;
        if (this.trvSavedItem.SelectedNode.Tag.ToString() == "")
            return;
        LoadQuery(this.trvSavedItem.SelectedNode.Tag.ToString());
        _LoadedID = Convert.ToInt32(this.trvSavedItem.SelectedNode.Tag.ToString());
    }
    /// <summary>
    /// Resets only the manager's design; FilterTable rows stay, and LoadQuery's helpers update
    /// matching keys or append new rows.
    /// </summary>
    private void ClearForm()
    {
        _Manager.Clear();
    }
    /// <summary>
    /// Loads a saved view by ID, reading its text from the database.
    /// </summary>
    private void LoadQuery(String Id)
    {
        LoadQuery(Id, "", false);
    }

    /// <summary>
    /// When Ch is true, the text goes to the user query box with checkBox1 checked and nothing is
    /// parsed. Otherwise the text comes from p20_saveView or QueryString and is parsed by keyword
    /// positions into tables, columns, WHERE conditions and ORDER BY items. Any exception during
    /// parsing shows a message and falls back to the user query box.
    /// </summary>
    private void LoadQuery(String Id, String QueryString, bool Ch)
    {
        this.ClearForm();
        string Query = "";
        if (Ch)
        {
            txtQuery.Text = QueryString;
            checkBox1.Checked = true;
        }
        else
        {
            if (QueryString == "")
            {
                using (SqlCommand cmd = new SqlCommand())
                using (cmd.Connection = new SqlConnection(CGolobalValue.sqlconectionString))
                {
                    cmd.Connection.Open();
                 
                    cmd.CommandText = "Select Query from  p20_saveView   where ID = @ID";
                    cmd.Parameters.AddWithValue("@ID", Id);
                    // Text fetched by ID is uppercased so that the uppercase keyword searches
                    // match; QueryString is used unchanged. A missing ID returns null and throws
                    // outside the try block.
                    Query = cmd.ExecuteScalar().ToString().ToUpper();
                }
            }
            else
                Query = QueryString;

            // Line breaks are removed without inserting a space, so a keyword that began a line is
            // found only if a space still precedes it.
            Query = Query.Replace("\r\n", "");
            try
            {
                // Each index points one character before its keyword's leading space; a missing
                // keyword gives -2.
                int t1 = Query.IndexOf(" FROM ") - 1;
                int t3 = Query.IndexOf(" WHERE ") - 1;
                int t4 = Query.IndexOf(" ORDER BY ") - 1;
                int t5 = Query.IndexOf(" GROUP BY ") - 1;
                // A missing ORDER BY or GROUP BY is treated as ending at the text's end, so the
                // WHERE slice runs to the end.
                if (! (t4 > 0) ) t4 =Query.Length; 
                if (! (t5 > 0) ) t5 =Query.Length; 


                // The FROM list is split on commas, and each trimmed name is added to the manager
                // without a position.
                string TableStr = Query.Substring(t1 + 6, t3 - t1 - 6);
                string[] TablesStr = TableStr.Trim().Split(",".ToCharArray());
                for (int m = 0; m < TablesStr.Length; m++)
                {
                    _Manager.AddTable(TablesStr[m].Trim());
                }
                // Refreshes FiledsList so the new tables' fields are available before any grid
                // rows are written.
                this.LoadTables();




                // Skips the 7 characters of "SELECT " and takes everything up to FROM.
                string colStr = Query.Substring(7, t1 - 7);
                string[] colsstr = colStr.Split(",".ToCharArray());

                // A single column containing '*' is only marked in the manager; no grid rows are
                // written for it.
                int temp = -1;
                if (colsstr.Length == 1)
                    temp = colsstr[0].ToUpper().IndexOf("*");
                if (temp == -1)
                {


                    for (int x = 0; x < colsstr.Length; x++)
                    {
                        string col = colsstr[x].Trim();

                        // The alias search starts at the first ']'. A column with no ']' gives -1,
                        // which makes IndexOf throw and sends the whole load to the fallback. Any
                        // "AS" letters after that bracket, even inside a later name, are taken as
                        // the alias keyword.
                        int k = colsstr[x].ToUpper().IndexOf("]");
                        // The column text ends one character before AS, dropping the space between
                        // them.
                        int k1 = colsstr[x].ToUpper().IndexOf("AS",k);
                        if (k1 >= 0)
                            col = colsstr[x].Substring(0, k1-1);
                        col = col.Trim();



                        // Each aggregate is recognised only in the spaced form "FUNC (" and its
                        // inner text becomes the key. For example, "SUM ([E].[SALARY])" gives
                        // k2=0, k3=17 and the key "[E].[SALARY]" with code 1. The codes match the
                        // value list: SUM 1, COUNT 2, MAX 3, MIN 4.
                        int k2 = colsstr[x].ToUpper().IndexOf("COUNT (");
                        int k3 = 0;
                        if (k2 >= 0)
                        {
                            k3 = colsstr[x].ToUpper().IndexOf(")", k2);
                            col = colsstr[x].Substring(k2 + 7,  k3-k2-7);
                            this.SetOutAggregateInGrid(col, 2);
                        }
                        k2 = colsstr[x].ToUpper().IndexOf("SUM (");
                        k3 = 0;
                        if (k2 >= 0)
                        {
                            k3 = colsstr[x].ToUpper().IndexOf(")", k2);
                            col = colsstr[x].Substring(k2 + 5,  k3-k2-5);
                            this.SetOutAggregateInGrid(col, 1);
                        }
                        k2 = colsstr[x].ToUpper().IndexOf("MAX (");
                        k3 = 0;
                        if (k2 >= 0)
                        {
                            k3 = colsstr[x].ToUpper().IndexOf(")", k2);
                            col = colsstr[x].Substring(k2 + 5, k3 - k2 - 5);
                            this.SetOutAggregateInGrid(col, 3);
                        }
                        k2 = colsstr[x].ToUpper().IndexOf("MIN (");
                        k3 = 0;
                        if (k2 >= 0)
                        {
                            k3 = colsstr[x].ToUpper().IndexOf(")", k2);
                            col = colsstr[x].Substring(k2 + 5, k3 - k2 - 5);
                            this.SetOutAggregateInGrid(col, 4);
                        }

                        // The alias is the text after AS with the square brackets removed.
                        if (k1 >= 0)
                            this.SetAliasItemInGrid(col , colsstr[x].Substring(k1+2).Replace("]",  "").Replace("[", "").Trim());
                        // Wildcard columns are marked only in the manager, not as grid rows.
                        if (colsstr[x].IndexOf(".*")<0)
                            this.SetOutPutItemInGrid(col, true);
                        _Manager.SetThisFieldCheckStatus(col.Trim() , true);
                    }
                }
                else
                {
                    string col = colsstr[0].Trim();

                        _Manager.SetThisFieldCheckStatus(col.Trim() , true);
                    
                }

                // The WHERE text runs from after " WHERE " to the earlier of ORDER BY and GROUP
                // BY.
                string WhereStr = Query.Substring(t3 + 7, Math.Min(t4, t5) - t3 - 7);

                // Holds up to 50 AND terms; the null slots left over are skipped below.
                string[] WheresStr = new string[50];

                // Splits on " AND ". Each piece starts just after the previous keyword, and the
                // loop stops once no further AND is found (j becomes -1). A condition with no AND
                // yields the whole text as one piece.
                int j = 1, i = 0, whereCount = 0;
                while (j < WhereStr.Length && j > 0)
                {
                    j = WhereStr.IndexOf(" AND ", i);
                    if (j >= 0)
                        WheresStr[whereCount++] = WhereStr.Substring(i + 1, j - i);
                    else
                        WheresStr[whereCount++] = WhereStr.Substring(i == 0 ? 0 : i + 1);
                    i = j + 3;
                }
                // Each term becomes either a relation line or a filter entry through ApplyWhere.
                for (int x2 = 0; x2 < WheresStr.Length; x2++)
                {
                    if (WheresStr[x2] != null)
                        this.ApplyWhere(WheresStr[x2]);
                }


                // The ORDER BY items are numbered by their position in the list, starting at 1,
                // which becomes their SortOrder.
                if (t4 != Query.Length)
                {
                string OrderStr = Query.Substring(t4 + 10);
                string[] Orders = OrderStr.Split(",".ToCharArray());
                for (int x3 = 0; x3 < Orders.Length; x3++)
                {
                    this.ProcessOrderBy(Orders[x3], x3 + 1);
                }

                }
                Query = "1";



            }
            catch
            {
                string message = " . ايا مايل به آماده سازي اين گزارش جهت چاپ مي باشيد؟";
                message = "متاسفانه امکان نمايش جزئيات نمي باشد";

                MessageBox.Show(message);
                txtQuery.Text = QueryString == "" ? Query : QueryString;
                checkBox1.Checked = true;


            }
        }


    } 
    /// <summary>
    /// Sets the Alias for a key with the same matching rules as SetOutPutItemInGrid; a new row
    /// starts with output false.
    /// </summary>
    private void SetAliasItemInGrid(string key, string value)
    {
        if (key != "" && key.IndexOf(".*") < 0)
        {
            bool found = false;
            for (int i = 0; i < this.dsFilterTable.Tables["FilterTable"].Rows.Count; i++)
            {
                if (this.dsFilterTable.Tables["FilterTable"].Rows[i].RowState != DataRowState.Deleted
                    && this.dsFilterTable.Tables["FilterTable"].Rows[i]["TableName"].ToString() == key)
                {
                     {
                        this.dsFilterTable.Tables["FilterTable"].Rows[i]["Alias"] = value;
                    }
                    found = true;
                }
            }
            if (!found)
            {
                this.dsFilterTable.Tables["FilterTable"].Rows.Add(
                    new object[] { key, false, value, null, null, 0, null });

            }
        }
    }
    /// <summary>
    /// Sets the aggregate code for a key, updating matching rows or appending one with output
    /// false.
    /// </summary>
    private void SetOutAggregateInGrid(string key, int AggregateCode)
    {
        if (key != "" && key.IndexOf(".*") < 0)
        {
            bool found = false;
            for (int i = 0; i < this.dsFilterTable.Tables["FilterTable"].Rows.Count; i++)
            {
                if (this.dsFilterTable.Tables["FilterTable"].Rows[i].RowState != DataRowState.Deleted
                    && this.dsFilterTable.Tables["FilterTable"].Rows[i]["TableName"].ToString() == key)
                {
                     {
                        this.dsFilterTable.Tables["FilterTable"].Rows[i]["AggregateFunction"] = AggregateCode;
                    }
                    found = true;
                }
			}
			if(!found)
			{
				this.dsFilterTable.Tables["FilterTable"].Rows.Add(
					new object[]{key, false,null, null, null,AggregateCode, null});
				
			}
		}
	}
	/// <summary>
	/// Splits an ORDER BY item into column and direction, then writes SortType and SortOrder into
	/// the matching row, compared without case, or adds a row. For example, "[E].[NAME] DESC" gives
	/// the column "[E].[NAME]", SortType 0 and SortOrder k; an item with no keyword counts as ASC
	/// (1). A column name containing DESC or ASC letters is cut at them.
	/// </summary>
	private void ProcessOrderBy(string s, int k)
	{
		s=s.Trim();
		int t = s.IndexOf("DESC"); 
		if(t<0)
			t= s.IndexOf("ASC");
		if(t<0)
			t =s.Length;
		string colName=s.Substring(0, t).Trim();
		string OrderType="";
		if(t==s.Length)
			OrderType="ASC";
		else
			OrderType = s.Substring(t).Trim();

		bool found = false;
		for (int i = 0; i < this.dsFilterTable.Tables["FilterTable"].Rows.Count; i++)
		{
			if(this.dsFilterTable.Tables["FilterTable"].Rows[i]["TableName"].ToString().ToUpper()==colName.ToUpper())
			{
				this.dsFilterTable.Tables["FilterTable"].Rows[i]["SortType"] = (OrderType=="ASC"?1:0)  ;
				this.dsFilterTable.Tables["FilterTable"].Rows[i]["SortOrder"] = k  ;
				found=true;
			}
		}
		if(!found )
		{
			this.dsFilterTable.Tables["FilterTable"].Rows.Add(
				new object[]{colName,false,null, (OrderType=="ASC"?1:0), k, 0, null});
				
		}
	}
	/// <summary>
	/// Recreates a relation line between two "table.field" operands. Each is split at its first
	/// dot, and the table and field are resolved through the manager, so both tables must already
	/// be on the design surface.
	/// </summary>
	public void AddLine(string TableAndFieldName1, string TableAndFieldName2, RelationTypes t)
	{
		int q =TableAndFieldName1.IndexOf(".");
		string table1=TableAndFieldName1.Substring(0,q);
		string col1=TableAndFieldName1.Substring(q+1);
		q =TableAndFieldName2.IndexOf(".");
		string table2=TableAndFieldName2.Substring(0,q);
		string col2=TableAndFieldName2.Substring(q+1);

		HRTableView tb =this._Manager.findTableByNameAndAlias(table1);
		HRTableView tb2 =this._Manager.findTableByNameAndAlias(table2);
		Field f1 =tb.findFiledByName(col1);
		Field f2 =tb2.findFiledByName(col2);
		HRLine l1 =new HRLine(tb, tb2, f1, f2 , this._Manager.Container , t );
		this._Manager.AllLines.Add(l1);
	}
	/// <summary>
	/// Turns one AND term back into designer state. The "(1=1)" placeholder is ignored. A term with
	/// exactly two '[' and no OR is read as a relation between two fields; anything else is read as
	/// an OR chain of filter values for one field.
	/// </summary>
	public void ApplyWhere(string Where)
	{
		string s = Where.Trim();
		if(s=="(1=1)")
			return;
		if(s.Length-2 == s.Replace("[" , "").Length && s.IndexOf(" OR ")<0)
		{
			// A <> condition updates an existing line to NotEqual, or adds a new NotEqual line.
			if (s.IndexOf("<>") >= 0)
			{
				int t = s.IndexOf("<>");
				string item1 = s.Substring(0, t).Trim();
				string item2 = s.Substring(t + 2).Trim();
				HRLine line = this._Manager.findLine(item1, item2);
				if (line != null)
					line.RelatyonType = RelationTypes.NotEqual;
				else
					AddLine(item1, item2, RelationTypes.NotEqual);
			}
			else if (s.IndexOf("=") >= 0)
			{
				int t = s.IndexOf("=");
				string item1 = s.Substring(0, t).Trim();
				// Skips the '=' and the character after it; for example, "[A].X = [B].Y" gives
				// "[A].X" and "[B].Y". An existing line is left as it is.
				string item2 = s.Substring(t + 2).Trim();
				HRLine line = this._Manager.findLine(item1, item2);
				if (line == null)
				{
					AddLine(item1, item2, RelationTypes.Equal);
				}
			}
		}
		else
		{
			// Holds up to 10 OR terms, split the same way as the AND loop in LoadQuery.
			string [] whereItem = new string [10];
			
			int j = 1, k = 0, k1 =0;
			while (j < s.Length && j > 0)
			{
				j = s.IndexOf(" OR ", k);
				if (j >= 0)
					whereItem[k1++] = s.Substring(k + 1, j - k);
				else
					whereItem[k1++] = s.Substring(k == 0 ? 0 : k + 1);
				k = j + 3;
			}
			for(int i=0; i< whereItem.Length; i++)
			{
				if(whereItem[i]!=null)
				{
					// Each term is split just before its first comparison character, so item2
					// keeps the operator. For example, "([E].[CITY] = 'A' OR [E].[CITY] = 'B')"
					// gives "[E].[CITY]" with "= 'A'" and then with "= 'B'"; the surrounding
					// parentheses are stripped.
					int t = whereItem[i].IndexOfAny(new char[] { '<', '>', '=' }) -1;
					if(t<0)
						t=whereItem[i].IndexOf("<") -1;
					if(t<0)
						t=whereItem[i].IndexOf(">") -1;
					string item1 = whereItem[i].Substring(0, t+1).Trim();
					string item2 = whereItem[i].Substring(t+1).Trim();
					if(item1.Substring(0,1)=="(")
						item1 = item1.Substring(1);
					if(item2.Substring(item2.Length-1,1)==")")
						item2 = item2.Substring(0,item2.Length-1);
					// The term's position i picks the filter column: 0 goes to Filter, 1 to
					// Filter1, and so on.
					this.SetWhereItem(item1, item2, i);
				}
			}
		}
	}
	/// <summary>
	/// Stores a filter value for a field, matching the key without case, or adds a row. A new row
	/// always receives the value in Filter, whatever k is.
	/// </summary>
	private void SetWhereItem(string leftItem, string rightItem, int k)
	{
		bool found = false;
		leftItem =leftItem.Trim();
		// Removes SQL string quotes and un-doubles embedded ones; for example, "= 'O''Neil'"
		// becomes "= O'Neil".
		rightItem =System.Text.RegularExpressions.Regex.Replace(rightItem, "'((?:[^']|'')*)'", m => m.Groups[1].Value.Replace("''", "'"));
		for (int i = 0; i < this.dsFilterTable.Tables["FilterTable"].Rows.Count; i++)
		{
			if(this.dsFilterTable.Tables["FilterTable"].Rows[i]["TableName"].ToString().ToUpper()==leftItem.ToUpper())
			{
				// DataTable column lookup falls back to a case-insensitive match, so "FILTER1"
				// finds Filter1.
				this.dsFilterTable.Tables["FilterTable"].Rows[i]["FILTER" + (k==0?"":k.ToString())] = rightItem  ;
				found=true;
			}
		}
		if(!found)
		{
			this.dsFilterTable.Tables["FilterTable"].Rows.Add(
				new object[]{leftItem, false, null, null, null, 0, rightItem});
		}
	}
	#endregion End Methods

    /// <summary>
    /// Same as double-clicking a saved item, and also sets the form caption to the item's title,
    /// which btnSave then keeps as the saved title.
    /// </summary>
    private void menuItem1_Click(object sender, System.EventArgs e)
    {
		if(this.trvSavedItem.SelectedNode==null)
			return;
		if(this.trvSavedItem.SelectedNode.Tag.ToString()=="")
			return;
		this.LoadQuery(this.trvSavedItem.SelectedNode.Tag.ToString());
        _LoadedID = Convert.ToInt32(this.trvSavedItem.SelectedNode.Tag.ToString());
        this.Text = this.trvSavedItem.SelectedNode.Text;

    }

    /// <summary>
    /// Opens the query text panel as a floating window. The system query is regenerated only when
    /// the user query box is empty.
    /// </summary>
    private void uiButton6_Click(object sender, System.EventArgs e)
    {
        if (this.pnlQuery.Closed)
        {
            if (this.txtQuery.Text.Trim() == "")
                this.txtMainQuery.Text = _Manager.CreateQuery(dsFilterTable.Tables["FilterTable"]);
            this.pnlQuery.DockState = PanelDockState.Floating;
            this.pnlQuery.Closed = false;
        }
    }

    private void designer1_SelectionChanged()
    {
        selChangePropGrid();
    }

    private void selChangePropGrid()
    {
    }


    private void InitReport()
    {
        if (_Query == null && _FileName == null)
        {
        }
    }

    /// <summary>
    /// Exports every row of grdResult to a file named after ReportID.
    /// </summary>
    private void uiButton7_Click(object sender, System.EventArgs e)
    {
        this.CreateXLSFile ( this.ReportID + ".xls", this.grdResult, Janus.Windows.GridEX.ExportMode.AllRows);
    }

    /// <summary>
    /// Maps the selected page to a fixed number by identity, because TabPages.Remove in the
    /// constructor shifts page indices. Selecting the table tab sets every flag, so each visit runs
    /// the query again. The report, chart and gauge tabs work from whatever dataGrid1 currently
    /// holds.
    /// </summary>
    private void uiTab1_SelectedTabChanged(object sender, System.EventArgs e)
    {
        TabControl tabControl = (TabControl)sender;
        int tab = tabControl.SelectedTab == TabPageQuery ? 0 : tabControl.SelectedTab == TabPageTableView ? 1 : tabControl.SelectedTab == TabPageFastReport ? 2 : tabControl.SelectedTab == TabPageChart ? 3 : 4;
        // True only for tab 1, the table view.
        if ((tab - 1) == 0)
        {
            //Primary or Report Query View
            NeedRequery = NeedApply2 = NeedApply3 = NeedApply4 = true;
        }
        if (tab == 1 && NeedApply2)
        {
            //Grid View
            NeedApply2 = false;
            // The old result is unbound before the refill.
            if (this.dataGrid1.DataSource != null)
                this.dataGrid1.DataSource = null;
            
            PreparingInTableInvoke();
        }
        if (tab == 2)
        {
            // Makes sure a display style is selected before the report is shown.
            if(this.CmbShowType.SelectedIndex < 0)
                this.CmbShowType.SelectedIndex = 0;
            //Fast Report Viewer
            PreparingViewer();
        }
        if (tab == 3)
        {
            PrepairingChart();
        }
        if (tab == 4)
        {
            PrepairingGauge();
        }
    }
    /// <summary>
    /// Uses the data set behind dataGrid1, or an empty one if the table view has never been filled,
    /// as the report's master data, then builds and previews the report.
    /// </summary>
    private void PreparingViewer()
    {
        dsResult = (this.dataGrid1.DataSource as DataTable)?.DataSet ?? new DataSet();
        m_MasterDataSet = dsResult;
        this.InitFastReport();
        this.PreviewReport();
    }
    /// <summary>
    /// Lists the result's columns, with name and .NET type, as chart fields. The list is replaced
    /// each time, while bsXFields and bsYFields keep their entries.
    /// </summary>
    private void PrepairingChart()
    {

        dsResult = (this.dataGrid1.DataSource as DataTable)?.DataSet ?? new DataSet();
        if (dsResult.Tables.Count == 0)
            return;
        List<DORSANEXParameter> fields = new List<DORSANEXParameter>();
        foreach (DataColumn column in dsResult.Tables[0].Columns)
        {
            DORSANEXParameter field = new DORSANEXParameter();
            field.ParameterName = column.ColumnName;
            field.ParameterValue = column.DataType.ToString();
            fields.Add(field);
            
        }

        bsChartField.DataSource = fields;

    }
    /// <summary>
    /// Uses the first cell of the first result row as the pointer value, then applies the maximum
    /// and the red, green and yellow range bounds from any non-empty box. Parsing throws on
    /// non-numeric text, and with no rows textBox1 keeps its previous value.
    /// </summary>
    private void PrepairingGauge()
    {
        dsResult = (this.dataGrid1.DataSource as DataTable)?.DataSet ?? new DataSet();
        if (dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0)
            this.textBox1.Text = dsResult.Tables[0].Rows[0][0].ToString();
        if (this.textBox1.Text != string.Empty)
            gaugeContainer1.CircularGauges[0].Pointers[0].Value = double.Parse(this.textBox1.Text);
        if (this.txtMaxValue.Text != string.Empty)
            gaugeContainer1.CircularGauges[0].Scales[0].Maximum = int.Parse(this.txtMaxValue.Text);
        if (this.txtRToGauge.Text != string.Empty)
            gaugeContainer1.CircularGauges[0].Ranges["r"].EndValue = int.Parse(this.txtRToGauge.Text);
        if (this.txtRFromGauge.Text != string.Empty)
            gaugeContainer1.CircularGauges[0].Ranges["r"].StartValue = int.Parse(this.txtRFromGauge.Text);
        if (this.txtGToGauge.Text != string.Empty)
            gaugeContainer1.CircularGauges[0].Ranges["g"].EndValue = int.Parse(this.txtGToGauge.Text);
        if (this.txtGFromGauge.Text != string.Empty)
            gaugeContainer1.CircularGauges[0].Ranges["g"].StartValue = int.Parse(this.txtGFromGauge.Text);
        if (this.txtYToGauge.Text != string.Empty)
            gaugeContainer1.CircularGauges[0].Ranges["y"].EndValue = int.Parse(this.txtYToGauge.Text);
        if (this.txtYFromGauge.Text != string.Empty)
            gaugeContainer1.CircularGauges[0].Ranges["y"].StartValue = int.Parse(this.txtYFromGauge.Text);
    }
    #region FastReports

    /// <summary>
    /// Saves an empty report when the file is missing, so the later Load does not fail.
    /// </summary>
    private void CheckFileExist(string FilePath)
    {
        if (!File.Exists(FilePath))
        {
            Report emptyReport = new Report();
            emptyReport.Save(FilePath);
            emptyReport.Dispose();
        }
    }
    /// <summary>
    /// Creates the ReportGen folder and the report file when needed, then creates a report attached
    /// to previewControl1, loads the file and registers the data.
    /// </summary>
    private void InitFastReport()
    {
        SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        FReportFile = Application.StartupPath + "\\ReportGen\\" + this.ReportID + ".frx";
        FReportsFolder = Path.GetFullPath(FReportFile);
       if (!System.IO.Directory.Exists(Application.StartupPath + "\\ReportGen\\"))
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\ReportGen\\");
        CheckFileExist(FReportFile);
        FReport = new Report();
        FReport.Preview = previewControl1;
        FReport.Load(FReportFile);
        RegisterData();
    }
    #endregion
    /// <summary>
    /// Runs the query through a modal background filler when a requery is due. Results are bound in
    /// filler_FillFinished; cancelling returns to the first tab.
    /// </summary>
    private void PreparingInTableInvoke()
    {
        TabPageTableView.ImageIndex = 0;
        Application.DoEvents();
        TabPageTableView.ImageIndex = -1;
        if (NeedRequery)
        {
            //Filling Data Query In A Thread
            VisualMultiThreadFiller filler = new VisualMultiThreadFiller();
            filler.Query = CreateQuery();
            filler.FillFinished += new MultiThreadFiller.FillFinishedEventHandler(filler_FillFinished);
            filler.FillCanceled += new MultiThreadFiller.FillCanceledEventHandler(filler_FillCanceled);
            // ShowDialog blocks until the fill finishes or is cancelled, so dataGrid1 already
            // holds the new table when it is read on the next line.
            filler.ShowDialog();
            dsResult = (this.dataGrid1.DataSource as DataTable)?.DataSet;

            NeedRequery = false;
        }
    }
    /// <summary>
    /// Called from the filler's worker, so binding is marshalled to the UI thread. If it is raised
    /// on the UI thread itself, InvokeRequired is false and nothing is bound.
    /// </summary>
    void filler_FillFinished(DataSet result)
    {
        if (this.InvokeRequired)
        {
            this.Invoke(new MethodInvoker(
                    delegate
                    {
                        dataGrid1.DataSource = result.Tables[0];
                        grdResult.DataSource = result.Tables[0];
                        grdResult.RetrieveStructure();
                        SetGridExSetting(grdResult);
                        this.lblCount.Text = result.Tables[0].Rows.Count.ToString() + "  ركورد ";
                    }
                ));
            
            DataView rowView = result.Tables[0].DefaultView;
            rowView.AllowDelete = rowView.AllowEdit = rowView.AllowNew = false;
        
        }
    }

    /// <summary>
    /// Applies column rules by key in order, and the first match wins. Keys containing ID or CODE,
    /// in any case, are hidden; the listed Persian keywords set narrow or wide widths; the last two
    /// branches show values in N0 format with a Sum in the fixed total row.
    /// </summary>
    private void SetGridExSetting(Janus.Windows.GridEX.GridEX Gridex)
    {
        Gridex.FilterMode = FilterMode.Automatic;
        Gridex.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
        Gridex.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;

        // Two header lines leave room for long captions.
        Gridex.RootTable.HeaderLines = 2;
        foreach (GridEXColumn col in Gridex.RootTable.Columns)
        {
            
            if ((col.Key.ToUpper().Contains("ID")) || (col.Key.ToUpper().Contains("CODE")))
            {
                col.Visible = false;
            }
            else if (col.Key.Contains(@"کد") || col.Key.Contains(@"عطف") || col.Key.Contains("شماره"))
            {
                col.Width = 60;

            }
            else if (col.Key.Contains("نام"))
            {
                col.Width = 275;
            }
            else if (col.Key.Contains("تعداد") || col.Key.Contains("مقدار"))
            {
                col.Width = 60;
                col.FormatString = "N0";
                col.AggregateFunction = AggregateFunction.Sum;
                col.TotalFormatString = "N0";
            }
            else
            {
                col.Width = 100;
                col.FormatString = "N0";
                col.AggregateFunction = AggregateFunction.Sum;
                col.TotalFormatString = "N0";
            }

        }
    }

    /// <summary>
    /// Returns to the design tab when the fill is cancelled.
    /// </summary>
    void filler_FillCanceled()
    {
        uiTab1.SelectedIndex = 0;
    }
    /// <summary>
    /// Regenerates the system query text from the current FilterTable.
    /// </summary>
    private void uiButton12_Click(object sender, System.EventArgs e)
    {
        this.txtMainQuery.Text = _Manager.CreateQuery(dsFilterTable.Tables["FilterTable"]);
    }
    /// <summary>
    /// Copies the whole system query to the clipboard.
    /// </summary>
    private void uiButton11_Click(object sender, System.EventArgs e)
    {
        this.txtMainQuery.SelectAll();
        this.txtMainQuery.Copy();
    }
    /// <summary>
    /// Copies the system query into the user query box for editing.
    /// </summary>
    private void uiButton10_Click(object sender, System.EventArgs e)
    {
        this.txtQuery.Text = this.txtMainQuery.Text;
    }
    /// <summary>
    /// Only warns; an invalid user query is still ignored by CreateQuery and btnSave.
    /// </summary>
    private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
    {
        if (checkBox1.Checked)
            if (!this.txtQuery.Text.Trim().ToUpper().StartsWith("SELECT"))
            {
                MessageBox.Show("پرس و جو معتبر نمي باشد");
            }
    }
    private void button1_Click(object sender, System.EventArgs e)
    {
    }
    /// <summary>
    /// Registers the master data, the optional detail data, the logo table and each parameter, and
    /// must be repeated after every Load.
    /// </summary>
    private void RegisterData()
    {
        FReport.RegisterData(m_MasterDataSet, "MasterData");
        if (m_DataMode == DataMode.DataFromFRX)
            FReport.RegisterData(m_DetailDataSet, "DetailData");
        SetImage();
        if (m_Param == null)
            return;
        foreach (DORSANEXParameter par in m_Param)
        {
            FReport.SetParameterValue(par.ParameterName, par.ParameterValue);
        }
    }
    /// <summary>
    /// Opens the designer on the file as stored, then previews it again; the preview reloads the
    /// file, so saved design changes appear.
    /// </summary>
    private void DesignReport()
    {
        if (FReport.IsRunning)
            return;
        FReport.Load(FReportFile);
        RegisterData();
        FReport.Design();
        PreviewReport();
    }
    /// <summary>
    /// Reloads and registers before showing, and reports a failed show with a message instead of
    /// throwing.
    /// </summary>
    private void PreviewReport()
    {
        if (FReport.IsRunning)
            return;
        FReport.Load(FReportFile);
        RegisterData();
        try
        {
            FReport.Show();
        }
        catch
        {
            MessageBox.Show("گزارش را دوباره طراحی نمایید");
        }
    }
    /// <summary>
    /// Registers a one-row "Logo" table whose image is null when the file cannot be loaded.
    /// </summary>
    private void SetImage()
    {
        DataTable dtLogo = new DataTable("Logo");
        DataColumn dcLogo = new DataColumn("ImageLogo", typeof(Image));
        dtLogo.Columns.Add(dcLogo);
        DataRow drLogo;
        DataSet dsLogo = new DataSet();
        dsLogo.Tables.Add(dtLogo);
        drLogo = dtLogo.NewRow();
        Image logo = null;
        try
        {
            logo = Image.FromFile(m_ImagePath);
        }
        catch
        {
        }
        drLogo["ImageLogo"] = logo;
        dtLogo.Rows.Add(drLogo);
        FReport.RegisterData(dsLogo, "Logo");
    }
    private void btnDesign_Click(object sender, System.EventArgs e)
    {
        DesignReport();
    }
    /// <summary>
    /// The cast maps the combo position to a UIStyle value, so the six items must stay in the
    /// enum's order.
    /// </summary>
    private void CmbShowType_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        UIStyle style = (UIStyle)CmbShowType.SelectedIndex;
        Config.UIStyle = style;
        previewControl1.UIStyle = style;
        this.Refresh();
    }
    /// <summary>
    /// Sets the style combo from the global config, turns on performance display and shows the
    /// preview.
    /// </summary>
    private void FormFastReport_Load(object sender, System.EventArgs e)
    {
        btnDesign.Visible =  true;

        CmbShowType.SelectedIndex = (int)Utils.Config.UIStyle;
        Utils.Config.ReportSettings.ShowPerformance = true;

        PreviewReport();
    }

    /// <summary>
    /// Releases the report when the form closes.
    /// </summary>
    private void FormFastReport_FormClosed(object sender, FormClosedEventArgs e)
    {
        FReport.Dispose();
    }

    /// <summary>
    /// Fills the background with a colour chosen by the current UI style, then draws a
    /// half-transparent white ellipse 220 pixels tall, starting 50 pixels above the top and
    /// extending 300 pixels beyond each side, as a highlight.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        Color baseColor = SystemColors.ControlDark;
        switch (Utils.Config.UIStyle)
        {
            case UIStyle.VisualStudio2005:
            case UIStyle.Office2003:
                baseColor = Color.FromArgb(150, 180, 224);
                break;

            case UIStyle.Office2007Silver:
                baseColor = Color.FromArgb(156, 160, 167);
                break;

            case UIStyle.Office2007Black:
            case UIStyle.VistaGlass:
                baseColor = Color.FromArgb(84, 84, 84);
                break;
        }

        using (Brush b = new SolidBrush(baseColor))
            g.FillRectangle(b, ClientRectangle);

        using (Brush cp = new SolidBrush(Color.FromArgb(128, Color.White)))
            g.FillEllipse(cp, new Rectangle(-300, -50, ClientRectangle.Width + 600, 220));
    }

    /// <summary>
    /// Asks for fax details, with the FaxNumber app setting as the default, then exports the
    /// current preview to PDF and sends it.
    /// </summary>
    private void btnSendFax_Click(object sender, EventArgs e)
    {
        if (FReport.IsRunning)
            return;

        DORSANEX.FastReports.FormFaxInfo frmFax = new DORSANEX.FastReports.FormFaxInfo(System.Configuration.ConfigurationManager.AppSettings["FaxNumber"]);
        string ReportFile = string.Empty;
        
        if (frmFax.ShowDialog() == DialogResult.OK)
        {
            ReportFile = ExportToPDF();
            SendFax(frmFax.FaxNumber, frmFax.RecipientName, frmFax.Subject, ReportFile);
        }
    }
    /// <summary>
    /// Submits the PDF through the local fax service and logs the outcome. On failure the user sees
    /// the message and a Fail entry is logged; if submission throws, Disconnect is not reached.
    /// </summary>
    private void SendFax(string FaxNumber, string RecipientName, string Subject, string PDFFileName)
    {
        try
        {
            FAXCOMEXLib.FaxServer server = new FAXCOMEXLib.FaxServer();
            server.Connect("");
            FAXCOMEXLib.FaxDocument doc = new FAXCOMEXLib.FaxDocument();
            doc.Body = PDFFileName;
            doc.DocumentName = Path.GetFileName(PDFFileName);
            doc.Subject = Subject;
            doc.Recipients.Add(FaxNumber, RecipientName);
            doc.ConnectedSubmit(server);
            server.Disconnect();
            DORSANEX.FastReports.Logger.SaveReportLog(SendType.Fax, FaxNumber, Subject, ExecutiveResult.Success, DateTime.Now, "فکس ارسال شد.");
        }
        catch (Exception ex)
        {
            MessageBox.Show("ارسال فکس با مشکل مواجه شد" + Environment.NewLine + ex.Message, "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            DORSANEX.FastReports.Logger.SaveReportLog(SendType.Fax, FaxNumber, Subject, ExecutiveResult.Fail, DateTime.Now, ex.Message);
        }
    }
    private void btnExit_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void btnEmail_Click(object sender, EventArgs e)
    {       
        if (FReport.IsRunning)
            return;
        DORSANEX.FastReports.FormGetEmail frmGetMail = new DORSANEX.FastReports.FormGetEmail(System.Configuration.ConfigurationManager.AppSettings["EmailAddress"]);

        string ReportFile = string.Empty;
        if (frmGetMail.ShowDialog() == DialogResult.OK)
        {
            ReportFile = ExportToPDF();
            SendEmail(frmGetMail.FirstEmailAddress, frmGetMail.SecondEmailAddress, frmGetMail.EmailSubject, frmGetMail.EmailText, ReportFile, frmGetMail.SenderEmail);
        }
    }
    /// <summary>
    /// Writes the report shown in previewControl1 to a PDF under the temp folder's EmailPDF
    /// directory. The name uses a random number from 0 to 9999 padded to four digits (42 gives
    /// tmpMail0042.pdf), and Create overwrites any file already using that name.
    /// </summary>
    private string ExportToPDF()
    {
        DirectoryInfo dir = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "EmailPDF"));
        if (dir.Exists == false) dir.Create();

        Random rnd = new Random();

        string pdfFileName = Path.Combine(dir.FullName, "tmpMail" + rnd.Next(10000).ToString().PadLeft(4, '0') + ".pdf");

        System.IO.FileInfo file = new System.IO.FileInfo(pdfFileName);
        Stream stream = file.Create();
        FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();
        pdfExport.Export(previewControl1.Report, stream);
        stream.Close();
        return pdfFileName;
    }
    /// <summary>
    /// Sends the PDF as an attachment, with an optional Bcc, from the given sender. Success and
    /// failure are both logged, and a failure is also shown to the user.
    /// </summary>
    public static void SendEmail(string to, string Bcc, string subject, string body, string AttachmentAddress, string SenderEmailAddress)
    {
        try
        {

            using (System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage())
            using (System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(AttachmentAddress))
            {
                msg.To.Add(to);
                if (!string.IsNullOrEmpty(Bcc)) msg.Bcc.Add(Bcc);

                msg.Subject = subject;
                msg.Attachments.Add(attachment);
                msg.Body = body;
                msg.IsBodyHtml = false;
                System.Net.Mail.MailAddress sender = new System.Net.Mail.MailAddress(SenderEmailAddress);

                msg.From = sender;
                using (System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient())
                {
                    System.Net.Configuration.SmtpSection smtpSection = ConfigurationManager.GetSection("system.net/mailSettings/smtp") as System.Net.Configuration.SmtpSection;
                    // When the config uses a pickup directory, that delivery method is copied onto
                    // the client and the directory is created so the send can write there.
                    if (smtpSection != null && smtpSection.DeliveryMethod == System.Net.Mail.SmtpDeliveryMethod.SpecifiedPickupDirectory) { smtp.DeliveryMethod = smtpSection.DeliveryMethod; smtp.PickupDirectoryLocation = smtpSection.SpecifiedPickupDirectory.PickupDirectoryLocation; }
                    if (!string.IsNullOrEmpty(smtp.PickupDirectoryLocation)) Directory.CreateDirectory(smtp.PickupDirectoryLocation);
                    smtp.Send(msg);
                }
            }
            DORSANEX.FastReports.Logger.SaveReportLog(SendType.Email, to, subject, ExecutiveResult.Success, DateTime.Now, "ایمیل ارسال شد.");
        }
        catch (Exception ex)
        {
            MessageBox.Show("ارسال ایمیل با مشکل مواجه شد" + Environment.NewLine + ex.Message, "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            DORSANEX.FastReports.Logger.SaveReportLog(SendType.Email, to, subject, ExecutiveResult.Fail, DateTime.Now, ex.Message);
        }
    }
    /// <summary>
    /// Saves the query, with the user text taking precedence under the same rules as CreateQuery,
    /// and closes with OK. An existing view keeps the form caption as its title; a new one gets the
    /// caption followed by the current time in yyyy/MM/dd HH:mm form.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
        Query = _Manager.CreateQuery(dsFilterTable.Tables["FilterTable"]);
        if (checkBox1.Checked)
            if (this.txtQuery.Text.Trim() != "")
                if (ValidQuery(this.txtQuery.Text.Trim()))
                    Query = this.txtQuery.Text.Trim();
        
        _LoadedID = SecretariatDAL.SavedViewDAL.Save(_LoadedID, _LoadedID > -1 ? Text : Text + " " + DateTime.Now.ToString("yyyy/MM/dd HH:mm"), Query);
        this.DialogResult = DialogResult.OK;
        this.Close();
    }
    /// <summary>
    /// Moves the selected report field into the X list as a copy, removes it from the field list,
    /// and redraws the chart.
    /// </summary>
    private void btnAddXField_Click(object sender, EventArgs e)
    {
        DORSANEXParameter currPara = (DORSANEXParameter)bsChartField.Current;

        DORSANEXParameter para = new DORSANEXParameter();
        para.ParameterName = currPara.ParameterName;
        para.ParameterValue = currPara.ParameterValue;
        bsXFields.Add(para);
        bsChartField.RemoveCurrent();
        this.SetChart();
    }
    /// <summary>
    /// Returns the selected X field to the field list and redraws the chart.
    /// </summary>
    private void btnDelXField_Click(object sender, EventArgs e)
    {
        DORSANEXParameter currPara = (DORSANEXParameter)bsXFields.Current;
        DORSANEXParameter para = new DORSANEXParameter();
        para.ParameterName = currPara.ParameterName;
        para.ParameterValue = currPara.ParameterValue;
        bsChartField.Add(para);
        bsXFields.RemoveCurrent();
        this.SetChart();
    }
    /// <summary>
    /// Moves the selected report field into the Y list and redraws the chart.
    /// </summary>
    private void btnAddYField_Click(object sender, EventArgs e)
    {
        DORSANEXParameter currPara = (DORSANEXParameter)bsChartField.Current;
        DORSANEXParameter para = new DORSANEXParameter();
        para.ParameterName = currPara.ParameterName;
        para.ParameterValue = currPara.ParameterValue;
        bsYFields.Add(para);
        bsChartField.RemoveCurrent();
        this.SetChart();
    }
    /// <summary>
    /// Returns the selected Y field to the field list and redraws the chart.
    /// </summary>
    private void btnDelYField_Click(object sender, EventArgs e)
    {
        DORSANEXParameter currPara = (DORSANEXParameter)bsYFields.Current;
        DORSANEXParameter para = new DORSANEXParameter();
        para.ParameterName = currPara.ParameterName;
        para.ParameterValue = currPara.ParameterValue;
        bsChartField.Add(para);
        bsYFields.RemoveCurrent();
        this.SetChart();
    }
    /// <summary>
    /// Closes with Cancel, leaving the saved view unchanged.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }
    /// <summary>
    /// Draws the chart only when results exist and both axis lists have at least one entry; only
    /// the current X and Y entries are used.
    /// </summary>
    private void SetChart()
    {
        if (dsResult == null)
            return;

        if (dsResult.Tables.Count == 0)
            return;

        if (bsXFields.Count == 0 || bsYFields.Count == 0)
            return;

        chartControl1.dtChart = dsResult.Tables[0];
        chartControl1.SetupChart(1, ((DORSANEXParameter)bsXFields.Current).ParameterName
            , ((DORSANEXParameter)bsYFields.Current).ParameterName);
    }
    /// <summary>
    /// Reapplies the gauge settings after the user edits the range boxes.
    /// </summary>
    private void btnOkGauge_Click(object sender, EventArgs e)
    {
        PrepairingGauge();
    }

    /// <summary>
    /// Edits the parameter list against the current manager and keeps the edited list only on OK.
    /// </summary>
    private void uiButton1_Click(object sender, EventArgs e)
    {
        frmManageParameters paramform = new frmManageParameters(this._Manager, this.Param);
        if (paramform.ShowDialog() == DialogResult.OK)
        {
            Param= paramform.Param;
        }
    }

    protected enum toolbarModes : int
    {
        singleControl = 0,
        twoControls = 1,
        multiControls = 2,
        noControls = 3,
    }
	
    }
}
