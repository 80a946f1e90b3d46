// Stand-in for FastReport .NET's PDF export (FastReport.Export.Pdf.PDFExport): writes the prepared report's lines
// as text on A4 pages in the standard Helvetica font (WinAnsi; characters it cannot encode are written as '?').
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FastReport.Export.Pdf
{
    public class PDFExport
    {
        const int LinesPerPage = 60, CharsPerLine = 100;

        public void Export(Report report, Stream stream)
        {
            if (report == null)
                throw new ArgumentNullException("report", "No prepared report to export.");
            if (report.PreparedLines == null)
                report.Prepare();
            List<string> lines = new List<string>();
            foreach (string line in report.PreparedLines)
                for (int start = 0; start == 0 || start < line.Length; start += CharsPerLine)
                    lines.Add(line.Substring(start, Math.Min(CharsPerLine, line.Length - start)));
            int pages = Math.Max(1, (lines.Count + LinesPerPage - 1) / LinesPerPage);

            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content for each page.
            List<string> objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            StringBuilder kids = new StringBuilder();
            for (int page = 0; page < pages; page++)
            {
                StringBuilder content = new StringBuilder("BT /F1 9 Tf 12 TL 40 800 Td\n");
                for (int i = page * LinesPerPage; i < Math.Min(lines.Count, (page + 1) * LinesPerPage); i++)
                    content.Append('(').Append(Escape(lines[i])).Append(") '\n");
                content.Append("ET");
                kids.Append(objects.Count + 1).Append(" 0 R ");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count + 2) + " 0 R >>");
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }
            objects[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + pages + " >>";

            Encoding latin1 = Encoding.GetEncoding(28591);
            MemoryStream pdf = new MemoryStream();
            List<long> offsets = new List<long>();
            Action<string> write = text => { byte[] bytes = latin1.GetBytes(text); pdf.Write(bytes, 0, bytes.Length); };
            write("%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Position);
                write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = pdf.Position;
            write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                write(offset.ToString("D10") + " 00000 n \n");
            write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            pdf.WriteTo(stream);
        }

        static string Escape(string line)
        {
            StringBuilder text = new StringBuilder();
            foreach (char c in line)
                text.Append(c == '(' || c == ')' || c == '\\' ? "\\" + c : c < 32 || (c >= 127 && c < 160) || c > 255 ? "?" : c.ToString());
            return text.ToString();
        }
    }
}
