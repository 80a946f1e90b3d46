// Stand-in for FastReport .NET's preview control (FastReport.Preview.PreviewControl): paints the prepared
// report's lines as white pages, PageOffset from the edge, scrolling when they do not fit.
using System;
using System.Drawing;
using System.Windows.Forms;
using FastReport.Utils;

namespace FastReport.Preview
{
    public class PreviewControl : UserControl
    {
        internal const int LinesPerPage = 50;

        public PreviewControl()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public PreviewButtons Buttons { get; set; }
        public Point PageOffset { get; set; }
        public UIStyle UIStyle { get; set; }
        public Report Report { get; private set; }

        internal void Show(Report report)
        {
            Report = report;
            AutoScrollMinSize = new Size(0, PageCount() * (PageHeight() + PageOffset.Y) + PageOffset.Y);
            Invalidate();
        }

        int PageCount()
        {
            return Report == null ? 0 : Math.Max(1, (Report.PreparedLines.Count + LinesPerPage - 1) / LinesPerPage);
        }

        int PageHeight()
        {
            return (LinesPerPage + 2) * Font.Height;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Report == null)
                return;
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter };
            if (RightToLeft == RightToLeft.Yes)
                format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            int width = Math.Max(200, ClientSize.Width - 2 * PageOffset.X);
            for (int page = 0; page < PageCount(); page++)
            {
                Rectangle sheet = new Rectangle(PageOffset.X, PageOffset.Y + page * (PageHeight() + PageOffset.Y), width, PageHeight());
                e.Graphics.FillRectangle(Brushes.White, sheet);
                e.Graphics.DrawRectangle(Pens.Gray, sheet);
                for (int i = page * LinesPerPage; i < Math.Min(Report.PreparedLines.Count, (page + 1) * LinesPerPage); i++)
                {
                    RectangleF line = new RectangleF(sheet.X + Font.Height, sheet.Y + Font.Height * (1 + i % LinesPerPage), sheet.Width - 2 * Font.Height, Font.Height);
                    e.Graphics.DrawString(Report.PreparedLines[i], Font, Brushes.Black, line, format);
                }
            }
        }
    }
}
