// Stands in for the Janus GridEXExporter (Janus.Windows.GridEX.Export): writes a grid's rows to a stream as an
// Excel 2003 XML spreadsheet (SpreadsheetML), which Excel and LibreOffice open as an .xls file.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace Janus.Windows.GridEX.Export
{
    public class GridEXExporter : Component
    {
        const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";
        public Janus.Windows.GridEX.GridEX GridEX { get; set; }
        /// <summary>
        /// ExportMode is stored but never read, so Export writes every row that GetRows returns
        /// whatever the mode, whereas the library's exporter follows this setting.
        /// </summary>
        public ExportMode ExportMode { get; set; }

        /// <summary>Writes a header row of the visible column captions and one row per grid row; the stream stays open.</summary>
        public void Export(Stream stream)
        {
            var cols = GridEX.RootTable.Columns.Where(c => c.Visible && !c.ActAsSelector).OrderBy(c => c.Position).ToList();
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), CloseOutput = false, Indent = false };
            using (var w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("", "Workbook", Ss);
                w.WriteAttributeString("xmlns", "ss", null, Ss);
                w.WriteStartElement("", "Worksheet", Ss);
                w.WriteAttributeString("ss", "Name", Ss, string.IsNullOrEmpty(GridEX.Name) ? "Sheet1" : GridEX.Name);
                w.WriteStartElement("", "Table", Ss);
                Row(w, cols.Select(c => (object)c.Caption));
                foreach (var r in GridEX.GetRows())
                    Row(w, cols.Select(c => r.Cells[c].Value is object v && !(v is DBNull) && IsNumber(v) ? v : GridEX.FormattedText(c, r.Cells[c].Value)));
                w.WriteEndElement();
                w.WriteStartElement("WorksheetOptions", "urn:schemas-microsoft-com:office:excel");
                if (GridEX.RightToLeft == System.Windows.Forms.RightToLeft.Yes) w.WriteElementString("DisplayRightToLeft", "urn:schemas-microsoft-com:office:excel", "");
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
        }

        static bool IsNumber(object v) => v is byte || v is short || v is int || v is long || v is float || v is double || v is decimal;

        static void Row(XmlWriter w, System.Collections.Generic.IEnumerable<object> values)
        {
            w.WriteStartElement("", "Row", Ss);
            foreach (object v in values)
            {
                w.WriteStartElement("", "Cell", Ss);
                w.WriteStartElement("", "Data", Ss);
                w.WriteAttributeString("ss", "Type", Ss, IsNumber(v) ? "Number" : "String");
                w.WriteString(IsNumber(v) ? Convert.ToString(v, CultureInfo.InvariantCulture) : Convert.ToString(v) ?? "");
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }
}
