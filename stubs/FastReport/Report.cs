// Stand-in for FastReport .NET's Report (FastReport.Report): no layout engine. A report file (.frx) is XML whose
// Report element carries a Title; preparing the report lists the title, the parameters and the rows of every
// registered table as lines of text, which Show puts into a PreviewControl (or a preview window).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Preview;

namespace FastReport
{
    [Flags]
    public enum PreviewButtons { Print = 1, Open = 2, Save = 4, Email = 8, Find = 16, Zoom = 32, Outline = 64, PageSetup = 128, Edit = 256, Watermark = 512, Navigator = 1024 }

    public class Report : Component
    {
        readonly List<KeyValuePair<string, DataSet>> data = new List<KeyValuePair<string, DataSet>>();
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        string title = "";
        string fileName;

        public PreviewControl Preview { get; set; }
        public bool IsRunning { get; private set; }
        internal List<string> PreparedLines { get; private set; }

        internal string Text
        {
            get { return new XDocument(new XElement("Report", new XAttribute("Title", title))).ToString(); }
            set
            {
                XElement root = XDocument.Parse(value).Root;
                if (root.Name != "Report")
                    throw new FormatException("Not a report file: the root element is " + root.Name + ".");
                title = (string)root.Attribute("Title") ?? "";
            }
        }

        // Loading a report file starts it afresh: data and parameters are registered again after Load.
        public void Load(string fileName)
        {
            Text = System.IO.File.ReadAllText(fileName);
            this.fileName = fileName;
            data.Clear();
            parameters.Clear();
            PreparedLines = null;
        }

        public void Save(string fileName)
        {
            System.IO.File.WriteAllText(fileName, Text);
            this.fileName = fileName;
        }

        public void RegisterData(DataSet data, string name)
        {
            this.data.RemoveAll(d => d.Key == name);
            this.data.Add(new KeyValuePair<string, DataSet>(name, data));
        }

        public void SetParameterValue(string complexName, object value)
        {
            parameters[complexName] = value;
        }

        // Opens the report file's text for editing; true when the edit was saved (to the file it was loaded from, if any).
        public bool Design()
        {
            using (Design.PageDesigners.Page.ReportPageDesigner designer = new Design.PageDesigners.Page.ReportPageDesigner(this))
            {
                if (designer.ShowDialog() != DialogResult.OK)
                    return false;
                if (fileName != null)
                    Save(fileName);
                return true;
            }
        }

        public void Show()
        {
            Prepare();
            if (Preview != null)
            {
                Preview.Show(this);
                return;
            }
            using (Form window = new Form { Text = title, Width = 800, Height = 600, RightToLeft = RightToLeft.Yes, RightToLeftLayout = true })
            {
                PreviewControl preview = new PreviewControl { Dock = DockStyle.Fill };
                window.Controls.Add(preview);
                preview.Show(this);
                window.ShowDialog();
            }
        }

        internal void Prepare()
        {
            IsRunning = true;
            try
            {
                List<string> lines = new List<string>();
                if (title.Length > 0)
                    lines.Add(title);
                foreach (KeyValuePair<string, object> parameter in parameters)
                    lines.Add(parameter.Key + ": " + parameter.Value);
                foreach (KeyValuePair<string, DataSet> set in data)
                    foreach (DataTable table in set.Value.Tables)
                    {
                        // Pictures and binary columns are not printed as text.
                        List<DataColumn> columns = new List<DataColumn>();
                        foreach (DataColumn column in table.Columns)
                            if (Type.GetTypeCode(column.DataType) != TypeCode.Object || column.DataType == typeof(Guid))
                                columns.Add(column);
                        if (columns.Count == 0)
                            continue;
                        lines.Add("");
                        lines.Add(set.Key + "." + table.TableName);
                        lines.Add(string.Join(" | ", columns.ConvertAll(c => c.Caption)));
                        foreach (DataRow row in table.Rows)
                            if (row.RowState != DataRowState.Deleted)
                                lines.Add(string.Join(" | ", columns.ConvertAll(c => Convert.ToString(row[c]))));
                    }
                PreparedLines = lines;
            }
            finally
            {
                IsRunning = false;
            }
        }
    }
}
