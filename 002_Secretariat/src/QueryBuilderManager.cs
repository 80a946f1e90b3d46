/*
 * Builds a SQL SELECT statement from tables placed on a WinForms container and from a grid of
 * chosen output columns. AddTable creates an HRTableView, registers it in Tables under its aliased
 * name and draws HRLine joins from the p20_Relation rows that link it to tables already shown.
 * Remove undoes each of these steps. CreateQuery then reads Tables, Lines and the grid's DataTable
 * to build the SELECT, FROM, WHERE, GROUP BY and ORDER BY parts. Container must be set before any
 * table is added, because views and lines are placed on it and its form is cast to
 * frmQueryBuilder.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Secretariat
{
	public class QueryBuilderManager
	{


        /// <summary>
        /// Surface that hosts the table views; its Paint event redraws every join line.
        /// </summary>
        private System.Windows.Forms.Control _Container;
		/// <summary>
		/// When false, CreateQuery adds the alias FUNCTABLE1 after a table-valued function source
		/// in the FROM list.
		/// </summary>
		private bool _OpenFormStatus=false;
		/// <summary>
		/// Date dialog, created on first need by CreateQuery and reused on later calls.
		/// </summary>
		private frmGetInDate _frmGetIndate=null;
		public QueryBuilderManager()
        {
			
        }

		public QueryBuilderManager(bool OpenFormStatus)
		{
			_OpenFormStatus=OpenFormStatus;
		}


		public frmGetInDate FrmGetInDate
		{
			get
			{return _frmGetIndate;}
													
		}
		public Control Container
		{
			get{ return this._Container; }
			set{
				this._Container=value;
				// Each repaint of the container redraws the lines, so joins stay drawn after the
				// views move or are covered.
				value.Paint+=new System.Windows.Forms.PaintEventHandler(this.Container_Paint);}
		}
		/// <summary>
		/// Counter for "Expr" aliases in getAlias.
		/// </summary>
		private int ExprMaxValue=0;
		/// <summary>
		/// Shared counter that gives each repeated table a new alias, 1, 2, 3 and so on, across all
		/// table names.
		/// </summary>
		private int TableMaxValue=0;
		/// <summary>
		/// Maps TableNameWithAlias to its HRTableView; this is the set of tables that CreateQuery
		/// emits.
		/// </summary>
		System.Collections.Hashtable Tables=new System.Collections.Hashtable();
		System.Collections.ArrayList  Fields=new System.Collections.ArrayList();
		/// <summary>
		/// HRLine joins between fields of two views; CreateQuery turns each one into a WHERE
		/// condition.
		/// </summary>
		System.Collections.ArrayList Lines=new System.Collections.ArrayList();
		System.Collections.ArrayList OutPutFields=new System.Collections.ArrayList();
		public System.Collections.ArrayList AllLines
		{
			get
			{
				return Lines;
			}
		}

		#region Control Method
		public void Clear()
		{
			// The values are copied into a list first, because Remove deletes from Tables and
			// would break an enumerator still running over it.
			System.Collections.IDictionaryEnumerator  enm=Tables.GetEnumerator();
			System.Collections.ArrayList AL= new System.Collections.ArrayList();
			
			try
			{
				while(enm.MoveNext())
					AL.Add(enm.Value);
			}
			catch
			{}
		   for(int i=0;i<AL.Count;i++)
			   Remove(AL[i] as HRTableView);
			}

		public System.Collections.ArrayList getTablesTitle()
		{
			System.Collections.IDictionaryEnumerator  enm=Tables.GetEnumerator();
			System.Collections.ArrayList AL= new System.Collections.ArrayList();
			
			try
			{
				while(enm.MoveNext())
					{
						HRTableView htv=(HRTableView)enm.Value;
						// Each entry has the form "Title-NameWithAlias".
						AL.Add(htv.TableTitle+"-"+htv.TableNameWithAlias);
					}
			}
			catch(Exception ex)
				{
				MessageBox.Show(ex.Message);
			}
			return AL;
		}
		public void AddTable(string TableName,string TableTitle,int Left,int Top)
		{
			// Names are upper-cased so that the Contains check and the name comparisons elsewhere
			// do not depend on case.
			TableName=TableName.ToUpper();
			HRTableView tb1=new HRTableView(TableName,TableTitle,this);
			tb1.Left=Left;
			tb1.Top=Top;
			// A second copy of a table already on the surface gets a numeric alias, so that it
			// gets its own key in Tables; without it Hashtable.Add would throw on the duplicate
			// key.
			if(Tables.Contains(tb1.TableName))
				tb1.TableAliasName=(++TableMaxValue).ToString();
			Tables.Add(tb1.TableNameWithAlias,tb1);
			this._Container.Controls.Add(tb1);
			tb1.KeyPress+=new KeyPressEventHandler(this.tb1_KeyPress);
			// Relations are resolved only after the view is in Tables, so a self-referencing
			// relation also finds tb1 itself.
			this.AddRelation(tb1);
		} 
		private void AddRelation(HRTableView tb1)
		{		
			DataTable dt=new DataTable();
			DataSet ds=new DataSet();
			ds.Tables.Add(dt);
			// Single quotes are doubled because the name is placed inside the string literals of
			// the query text.
			string safeTableName=tb1.TableName.Replace("'","''");
			SqlHelper.FillData("Select  * from p20_Relation where BaseTable='"+safeTableName+"' OR RefTable='"+safeTableName+"'",out ds);
			dt=ds.Tables[0];
			for(int i=0;i<dt.Rows.Count;i++)
			{
				string otherTableName="";
				string columnName="";
				string otherColumnName="";
				// Each relation row is read from tb1's side: when tb1 is the base table, the ref
				// columns are the other end; otherwise the roles swap.
				if(dt.Rows[i]["BaseTable"].ToString().ToUpper()==tb1.TableName.ToUpper())
				{
					otherTableName=dt.Rows[i]["RefTable"].ToString();
					columnName=dt.Rows[i]["BaseColumn"].ToString();
					otherColumnName=dt.Rows[i]["RefColumn"].ToString();
				}
				else
				{
					otherTableName=dt.Rows[i]["BaseTable"].ToString();
					otherColumnName=dt.Rows[i]["BaseColumn"].ToString();
					columnName=dt.Rows[i]["RefColumn"].ToString();
				}
				System.Collections.ArrayList otherTables= findTablesByName(otherTableName);
				// Relations to tables that are not on the surface are skipped.
				if(otherTables.Count==0)
					continue;
				Field f1=tb1.findFiledByName(columnName);
				// One line is created for each copy of the other table, so a table shown twice
				// gets two joins.
				for(int j=0;j<otherTables.Count;j++)
				{
					HRTableView tb2=(HRTableView)otherTables[j];
					Field f2=tb2.findFiledByName(otherColumnName);
					HRLine l1=new HRLine(tb1,tb2,f1,f2,_Container);
					Lines.Add(l1);
				}
              
			}
			this.RefreshLines();
		}
		public System.Collections.ArrayList findTablesByName(string name)
		{
			System.Collections.IDictionaryEnumerator  enm=Tables.GetEnumerator();
			System.Collections.ArrayList AL= new System.Collections.ArrayList();
			while(enm.MoveNext())
			{
				if((enm.Value as HRTableView).TableName.ToUpper()==name.ToUpper())
					AL.Add(enm.Value as HRTableView);
			}
			return AL;
		}
		/// <summary>
		/// Looks up by exact key first. It then retries with each key's leading
		/// "dbo.FN_p20_P1_AllInformation(...)" call stripped up to its first ')', so that a
		/// function source can be found by the alias that follows it. Returns null when nothing
		/// matches.
		/// </summary>
		public  HRTableView findTableByNameAndAlias(string name)
		{
			if(Tables.Contains(name))
				return (HRTableView)Tables[name];
			else 
			{
				System.Collections.IEnumerator ieTableName = Tables.Keys.GetEnumerator();
				while(ieTableName.MoveNext())
				{
					string sTableName = ieTableName.Current.ToString();
					if(sTableName.IndexOf("dbo.FN_p20_P1_AllInformation(".ToUpper())==0)
						sTableName=sTableName.Substring(sTableName.IndexOf(')')+1);
					if(sTableName.Trim()==name.Trim())
						return (HRTableView)Tables[ieTableName.Current];
				}
				return null;
			}
		}

		public void  AddTable(string TableName)
		{
			// New tables are placed diagonally, 150 pixels per table already present; the third
			// table, with Count 2, lands at (300,300).
			int left=Tables.Count*150;
			int top=Tables.Count*150;
			this.AddTable(TableName,findTableTitle(TableName) ,left ,top);
		}

		private string findTableTitle(string tableName)
		{
			// Any call to the information function is normalised to its "(@DATE)" form, which is
			// the name used for the title lookup in P20_BaseView.
			if(tableName.IndexOf("dbo.FN_p20_P1_AllInformation(".ToUpper())==0)
				tableName="dbo.FN_p20_P1_AllInformation(@DATE)";
			using(SqlCommand cmd=new SqlCommand())
			using(cmd.Connection=new System.Data.SqlClient.SqlConnection(ArgessAccWin.CGolobalValue.sqlconectionString))
			{
				cmd.Connection.Open();
				cmd.CommandText="Select Title   from  P20_BaseView    where Name =@Name";
				// The name is passed as a parameter; a matching P20_BaseView row is expected,
				// since the scalar result is converted to a string at once.
				cmd.Parameters.AddWithValue("@Name",tableName);
				return cmd.ExecuteScalar().ToString();
			}
		}

		public void AddTable(string TableName,string TableTitle)
		{
			AddTable(TableName,TableTitle,0,0);
		}
		public System.Collections.ArrayList getAllTableAndFields()
		{
			System.Collections.IDictionaryEnumerator  enm=Tables.GetEnumerator();
			System.Collections.ArrayList AL= new System.Collections.ArrayList();
			
			try
			{
				while(enm.MoveNext())
				{
					HRTableView htv=(HRTableView)enm.Value;
					System.Collections.ArrayList fieldsList=this.getTableFields(htv.TableNameWithAlias);
					for(int i =0 ;i<fieldsList.Count;i++)
					{
						// Entries have the form "Title;NameWithAlias;[Field]". If an exception
						// occurs, a message box shows it and the entries gathered so far are
						// returned.
						AL.Add(htv.TableTitle+";"+htv.TableNameWithAlias+";"+ "["+(fieldsList[i] as Field).FieldName+"]");
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return AL;
		}

		public System.Collections.ArrayList getTableFields(string TableName)
		{
			System.Collections.ArrayList AL=new System.Collections.ArrayList();
			
			// An unknown name yields a new empty list rather than null.
			if(Tables.Contains(TableName))
			{
				AL=(Tables[TableName] as HRTableView).Fields;
			}
			return AL;
		}
		private void AddFiledToFields(HRTableView tb1)
		{
			
			for(int i=0;i<tb1.Fields.Count;i++)
			{
				Fields.Add(tb1.Fields[i]);
		}
			
		}
		private string  getAlias( string FieldName)
		{
			for(int i=0;i<Fields.Count;i++)
			{
				if((OutPutFields[i]as Field).FieldName==FieldName)
					return "Expr"+(++ExprMaxValue).ToString();
			}
			return "";
		}
		public void RefreshLines()
		{
			for(int i=0;i<Lines.Count;i++)
			{
					HRLine tmpLine=(HRLine)Lines[i];
					tmpLine.Refresh();
			}
		}
		private void Container_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{RefreshLines();}
		#endregion
		#region Events
		public void SetThisFieldCheckStatus(string Table_FieldName,bool NewStatus)
		{
			// The text is split at the first dot, so "T1.Name" gives table "T1" and field "Name".
			// The input must contain a dot and name a table that is on the surface.
			int start= Table_FieldName.IndexOf(".");
			string  tableName=Table_FieldName.Substring(0,start);
			string fieldName=Table_FieldName.Substring(start+1);
			findTableByNameAndAlias(tableName).setFieldCheckStatus(fieldName,NewStatus);
		}
		public void ViewItemCheckChange(HRTableView tableView, Field field,bool newValue)
		{
			// ایجاد ایتم جدید در گرید
			string strFieldName="";
			// A null field passes an empty name on to the grid.
			if(field!=null)
				strFieldName=tableView.TableNameWithAlias+".["+field.FieldName+"]";
			(this._Container.FindForm() as frmQueryBuilder).SetOutPutItemInGrid(strFieldName,newValue); 
		
		}

		private void tb1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Typing '.' while a table view has focus removes that view.
			if (e.KeyChar=='.')
				Remove(sender as HRTableView);
		}

		public void Remove(HRTableView tableView)
		{
			Tables.Remove(tableView.TableNameWithAlias);
			this._Container.Controls.Remove(tableView);
			// k counts the original number of lines, c in total, while i only moves forward when
			// the current line is kept. After a removal the next line shifts into slot i, so every
			// original line is checked exactly once.
			for (int i=0,c=Lines.Count,k=0;k<c;k++)
			{
				HRLine tmpLine=(HRLine)Lines[i];
				if(tmpLine.TableView1==tableView || tmpLine.TableView2==tableView)
				{
					tmpLine.ClearLine();
					Lines.Remove(tmpLine);
					i--;
				}
				i++;
			}
			 
			(this._Container.FindForm() as frmQueryBuilder).updateTableSource(tableView.TableNameWithAlias);
		}
		#endregion
						    			   

		public string CreateQuery(System.Data.DataTable dt)
		{
			// Rows are committed first, so Delete below only marks them Deleted and the row
			// indexes stay stable in that loop; the second AcceptChanges then drops them.
			dt.AcceptChanges();
			string query="";
			//Selected Items
			string SelectItems="";
			//FromItems
			string FromItems="";
			//Order
			string OrderItems="";
			//Group 
			string GroupItems="";
			// Starting with an always-true condition lets every filter and join be appended with "
			// AND ".
			string Where="WHERE (1=1)";
			//کلیه جدول هایی دیتا گرید را فراخوانی می کند
			System.Collections.IDictionaryEnumerator  enm=Tables.GetEnumerator();
			while(enm.MoveNext())
			{
				// The FROM entry is the bare name when there is no alias, and otherwise "name
				// alias".
				string str=(enm.Value as HRTableView).TableName==(enm.Value as HRTableView).TableNameWithAlias?(enm.Value as HRTableView).TableName:(enm.Value as HRTableView).TableName+"  "+(enm.Value as HRTableView).TableNameWithAlias;
				if((enm.Value as HRTableView).IsSelectedAllSelected())
					SelectItems=SelectItems+", "+(enm.Value as HRTableView).TableNameWithAlias+".* ";
				if(_OpenFormStatus)
					FromItems=FromItems+","+((enm.Value as HRTableView).MainTableName.IndexOf("dbo.FN_p20_P1_AllInformation(".ToUpper())<0?str:(enm.Value as HRTableView).MainTableName);
				else
					FromItems=FromItems+","+((enm.Value as HRTableView).MainTableName.IndexOf("dbo.FN_p20_P1_AllInformation(".ToUpper())<0?str:(enm.Value as HRTableView).MainTableName+" FUNCTABLE1");
			}
			for(int i=0;i<dt.Rows.Count;i++)
			{
				if(dt.Rows[i]["TableName"]==System.DBNull.Value || dt.Rows[i]["TableName"].ToString()=="")
					dt.Rows[i].Delete();
			}
			dt.AcceptChanges();
			bool CreateGroup=false;

			//بازبیبشنی همه فیلد های خروجی که باید درگزارش نشان داده شود
			for(int i=0;i<dt.Rows.Count;i++)
				if(dt.Rows[i]["OutPut"]!=System.DBNull.Value && Convert.ToBoolean(dt.Rows[i]["outPut"]))
				{
					// Codes 1 to 4 wrap the column in SUM, COUNT, MAX or MIN. Code 5 leaves it
					// bare and turns its filters into an IN list. Any nonzero code makes the query
					// grouped.
					if(dt.Rows[i]["AggregateFunction"]!=System.DBNull.Value && dt.Rows[i]["AggregateFunction"].ToString()!="0")
					{
						CreateGroup=true;
						string aggregate="";
						switch (dt.Rows[i]["AggregateFunction"].ToString())
						{
							case "1":
								aggregate=" SUM ";
								break;
							case "2":
								aggregate=" COUNT ";
								break;
							case "3":
								aggregate=" MAX ";
								break;
							case "4":
								aggregate=" MIN ";
								break;
							case "5":
								aggregate="IN";
								break;
						}
						if(aggregate=="IN")
							SelectItems=SelectItems+","+dt.Rows[i]["TableName"].ToString();
						else
							SelectItems=SelectItems+", "+aggregate+"("+dt.Rows[i]["TableName"].ToString()+")";
						
						
					}
					else
						SelectItems=SelectItems+","+dt.Rows[i]["TableName"].ToString();
					if(dt.Rows[i]["Alias"]!=System.DBNull.Value && dt.Rows[i]["Alias"].ToString().Trim()!=string.Empty)
						SelectItems=SelectItems +" As ["+dt.Rows[i]["Alias"].ToString()+"]";
				}
			System.Collections.SortedList sl=new System.Collections.SortedList();
			int indx=1000;
			for(int i=0;i<dt.Rows.Count;i++)
				if(dt.Rows[i]["SortType"]!=System.DBNull.Value)
				{
					// A row without an explicit order gets a key from 1000 upward in steps of 2,
					// and taken keys are bumped by one. For sorted rows with orders null, 2 and
					// null, the keys are 1000, 2 and 1004, so the ORDER BY is row 2, row 1, row 3.
					int SortOrder=dt.Rows[i]["SortOrder"]==System.DBNull.Value?indx:Convert.ToInt32(dt.Rows[i]["SortOrder"]);
					while(sl.Contains(SortOrder))
						SortOrder++;
					// SortType "1" means ascending and any other value adds DESC.
					sl.Add(SortOrder,dt.Rows[i]["TableName"].ToString()+" "+(dt.Rows[i]["SortType"].ToString()=="1"?"":" DESC "));
					indx+=2;
			}
			System.Collections.IDictionaryEnumerator  SortEnum=sl.GetEnumerator();
			while(SortEnum.MoveNext())
			{
				OrderItems=OrderItems+", "+SortEnum.Value.ToString();
			}
			// Both this Substring and the one in the final assembly are needed: ", a, b" loses its
			// comma here and its leading space there.
			if(OrderItems.Length!=0) OrderItems=OrderItems.Substring(1);

			if(CreateGroup)
			{
				System.Collections.Hashtable ht=new System.Collections.Hashtable();
				// Plain columns and IN columns that are output go into GROUP BY. The hashtable
				// records them, so the expanded fields of all-selected tables below are not added
				// twice.
				for(int i=0;i<dt.Rows.Count;i++)
					if(dt.Rows[i]["AggregateFunction"]==System.DBNull.Value || dt.Rows[i]["AggregateFunction"].ToString()=="0" ||dt.Rows[i]["AggregateFunction"].ToString()=="5" )
						if(dt.Rows[i]["OutPut"]!=System.DBNull.Value && Convert.ToBoolean(dt.Rows[i]["outPut"]))
						{
							GroupItems=GroupItems+","+dt.Rows[i]["TableName"].ToString();
							ht.Add(dt.Rows[i]["TableName"].ToString(),1);
						}
				enm=Tables.GetEnumerator();
				while(enm.MoveNext())
				{
					if((enm.Value as HRTableView).IsSelectedAllSelected())
					{

						System.Collections.ArrayList list=(enm.Value as HRTableView).getAllField();
						for(int i=0;i<list.Count;i++)
						{
							if(!ht.Contains(list[i].ToString()))
								GroupItems=GroupItems+","+list[i].ToString();
						}
					}
				}
			}
			for(int i=0;i<dt.Rows.Count;i++)
			{
				string s="";
				// Each row has up to eight filter columns, FILTER and FILTER1 to FILTER7. They are
				// ORed within the row, and each row's group is ANDed into the WHERE clause.
				for(int j=0;j<8;j++)
				{
					if(dt.Rows[i]["FILTER"+(j==0?"":j.ToString())]!=System.DBNull.Value && dt.Rows[i]["AggregateFunction"].ToString()!="5" )
					{
						string tmpstr=dt.Rows[i]["FILTER"+(j==0?"":j.ToString())].ToString().Trim();
						// Single quotes are doubled only for character columns, whose values are
						// wrapped in quotes.
						if(getQuoteString(dt.Rows[i]["TableName"].ToString())=="'")
							tmpstr=tmpstr.Replace("'","''");
						AddOperatorAndQuotes(dt, i, ref tmpstr);
						s=s+" OR "+dt.Rows[i]["TableName"].ToString()+tmpstr;
					}
					if(dt.Rows[i]["FILTER"+(j==0?"":j.ToString())]!=System.DBNull.Value && dt.Rows[i]["AggregateFunction"].ToString()=="5")
					{
						string tmp=dt.Rows[i]["FILTER"+(j==0?"":j.ToString())].ToString().Trim();
						string quote=getQuoteString(dt.Rows[i]["TableName"].ToString());
						if(quote=="'")
							tmp=tmp.Replace("'","''");
						System.Text.StringBuilder ss=new System.Text.StringBuilder();
						// A comma list "a,b" on a character column becomes IN('a','b'). This
						// branch appends without a leading " OR " when s is empty, so it skips the
						// Substring(3) below.
						string[] values=tmp.Split(",".ToCharArray());
						for(int k=0;k<values.Length;k++)
							ss.Append(quote+values[k]+quote+(k==values.Length-1?"":","));
						tmp=ss.ToString();
						s=(s==string.Empty?"":s+" OR ")+dt.Rows[i]["TableName"].ToString()+"IN("+tmp+")";
					}
				}
				if(s!=string.Empty)
				{
					if(dt.Rows[i]["AggregateFunction"].ToString()!="5")
						s=s.Substring(3);
					Where=Where+" AND ("+s+") ";
				}

			}
			for(int i=0;i<Lines.Count;i++)
			{
				HRLine tmpLine=(HRLine)Lines[i];
				// Each join line adds "T1.[F1] = T2.[F2]", or <> for a line that is not of the
				// Equal type.
				Where=Where+" AND "+tmpLine.TableView1.TableNameWithAlias+".["+tmpLine.Field1.FieldName+"] "+ (tmpLine.RelatyonType==RelationTypes.Equal?" = ":" <> ")+" "+tmpLine.TableView2.TableNameWithAlias+".["+tmpLine.Field2.FieldName+"]";
			}
			query=" SELECT \r\n";
			query+=SelectItems.Length==0?"":SelectItems.Substring(1);
			query+=" \r\n  FROM \r\n";
			query+=FromItems.Length==0?"":FromItems.Substring(1);
			query+=" \r\n   " ;
			query+=Where.Length==0?"":Where;
			if( GroupItems.Length!=0)
			{
				query+=" \r\n  GROUP BY \r\n";
				query+= GroupItems.Substring(1);
			} 
			if( OrderItems.Length!=0)
				query+=" \r\n  Order By  \r\n";
			query+=OrderItems.Length==0?"":OrderItems.Substring(1);
			// @DATE from a function source is replaced by the date chosen in a modal dialog,
			// quoted as a string literal.
			if(query.ToUpper().IndexOf("@DATE")>0)
			{
				if(_frmGetIndate==null)
					_frmGetIndate=new frmGetInDate();
				_frmGetIndate.ShowDialog();
				query=query.Replace("@DATE","'"+  _frmGetIndate.InDate+"'");
			}
			return query;

		}

	    private void AddOperatorAndQuotes(System.Data.DataTable dt, int i, ref string tmpstr)
	    {
	        // A value with no leading comparison gets " = " added in front. A two-character
	        // operator such as <=, >= or <> is kept whole; otherwise only the first character is
	        // the operator. For a varchar column, "abc" becomes " = 'abc'" and ">=x" becomes
	        // ">='x'"; for an int column, "<5" stays "<5".
	        if(!(tmpstr.Trim().Substring(0,1)=="=" || tmpstr.Trim().Substring(0,1)=="<" ||tmpstr.Trim().Substring(0,1)==">"))
				tmpstr=" = "+ getQuoteString(dt.Rows[i]["TableName"].ToString()) +tmpstr+ getQuoteString(dt.Rows[i]["TableName"].ToString());	
			else
			{
				if(tmpstr.Trim().Substring(0,2)=="<=" || tmpstr.Trim().Substring(0,2)==">=" || tmpstr.Trim().Substring(0,2)=="<>")
				{
					tmpstr=tmpstr.Trim().Substring(0,2)+getQuoteString(dt.Rows[i]["TableName"].ToString()) +tmpstr.Trim().Substring(2).Trim()+ getQuoteString(dt.Rows[i]["TableName"].ToString());	
				}
				else
				{
					tmpstr=tmpstr.Trim().Substring(0,1)+getQuoteString(dt.Rows[i]["TableName"].ToString()) +tmpstr.Trim().Substring(1).Trim()+ getQuoteString(dt.Rows[i]["TableName"].ToString());	
				}

			}
	    }

	    private string getQuoteString(string s)  
		{
			// The grid entry "Table.Field" is split at the first dot to find the field's data
			// type. Types ending in CHAR, such as VARCHAR or NVARCHAR, get a single quote and
			// others get none.
			int strPoint=s.IndexOf(".");
			string tableName=s.Substring(0,strPoint);
			string fieldName=s.Substring(strPoint+1);
			HRTableView tempView=findTableByNameAndAlias(tableName);
			Field tempField=tempView.findFiledByName(fieldName);
			if(tempField.DataType.ToUpper().EndsWith("CHAR"))
				return "'";
			else
				return "";
		}

        public HRLine findLine(string lItem, string rItem)
        {
            // Brackets are removed on both sides, and the line matches in either direction, so
            // "A.[x]","B.[y]" finds a line drawn from B.y to A.x.
            lItem = lItem.Replace("[", "").Replace("]", "");
            rItem = rItem.Replace("[", "").Replace("]", "");
            for (int i = 0; i < Lines.Count; i++)
            {
                HRLine tmpLine = (HRLine)Lines[i];
                if ((tmpLine.TableView1.TableNameWithAlias + "." + tmpLine.Field1.FieldName == lItem &&
                     tmpLine.TableView2.TableNameWithAlias + "." + tmpLine.Field2.FieldName == rItem) ||
                    (tmpLine.TableView1.TableNameWithAlias + "." + tmpLine.Field1.FieldName == rItem &&
                     tmpLine.TableView2.TableNameWithAlias + "." + tmpLine.Field2.FieldName == lItem))
                    return tmpLine;
            }   
            return null;
        }

	}
}
