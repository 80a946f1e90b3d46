// Stand-in for FastReport .NET's report designer (FastReport.Design): a window editing the report file's text,
// with a toolbar to save the edit or close without saving.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastReport.Design.Toolbars
{
    public class StandardToolbar : ToolStrip
    {
        public StandardToolbar()
        {
            RightToLeft = RightToLeft.Yes;
            SaveButton = new ToolStripButton("ذخیره");
            CloseButton = new ToolStripButton("بستن");
            Items.AddRange(new ToolStripItem[] { SaveButton, CloseButton });
        }

        internal ToolStripButton SaveButton { get; private set; }
        internal ToolStripButton CloseButton { get; private set; }
    }
}

namespace FastReport.Design.PageDesigners.Code
{
    public class CodePageDesigner : TextBox
    {
        public CodePageDesigner()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
            Font = new Font(FontFamily.GenericMonospace, 10F);
            Dock = DockStyle.Fill;
        }
    }
}

namespace FastReport.Design.PageDesigners.Page
{
    /// <summary>
    /// Here the designer is a form with a plain text box over the report's file text. FastReport's
    /// designer lays out report objects visually.
    /// </summary>
    public class ReportPageDesigner : Form
    {
        readonly Code.CodePageDesigner code = new Code.CodePageDesigner();

        readonly Report report;

        public ReportPageDesigner(Report report)
        {
            this.report = report;
            Text = "طراحی گزارش";
            Size = new Size(700, 500);
            RightToLeft = RightToLeft.Yes;
            code.Text = report.Text;
            Toolbars.StandardToolbar toolbar = new Toolbars.StandardToolbar();
            toolbar.SaveButton.Click += (s, e) => Save();
            toolbar.CloseButton.Click += (s, e) => Close();
            Controls.Add(code);
            Controls.Add(toolbar);
        }

        void Save()
        {
            try
            {
                report.Text = code.Text;
            }
            catch (Exception ex) when (ex is System.Xml.XmlException || ex is FormatException)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
