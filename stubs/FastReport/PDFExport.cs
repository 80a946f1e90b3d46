// Stand-in for FastReport .NET's PDF export (FastReport.Export.Pdf.PDFExport): draws the prepared report's lines right to
// left on A4 pages with System.Drawing (so Persian text reads as on screen) and puts each page in the PDF as a JPEG image.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace FastReport.Export.Pdf
{
    public class PDFExport
    {
        /// <summary>
        /// Pages are cut by these fixed counts, unlike FastReport's export, which follows the
        /// report's page layout. A line of 230 characters becomes pieces of 100, 100 and 30, and an
        /// empty line still takes one row.
        /// </summary>
        const int LinesPerPage = 60, CharsPerLine = 100;
        const float K = 1240f / 595f; // image pixels per PDF point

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

            // Objects: 1 catalog, 2 page tree, then a page, its content and its image for each page.
            Encoding latin1 = Encoding.GetEncoding(28591);
            List<byte[]> objects = new List<byte[]> { latin1.GetBytes("<< /Type /Catalog /Pages 2 0 R >>"), null };
            StringBuilder kids = new StringBuilder();
            for (int page = 0; page < pages; page++)
            {
                MemoryStream jpeg = new MemoryStream();
                using (Bitmap bitmap = new Bitmap(1240, 1754))
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Font font = new Font("Tahoma", 9f * K, GraphicsUnit.Pixel))
                using (StringFormat rtl = new StringFormat(StringFormatFlags.DirectionRightToLeft | StringFormatFlags.NoWrap))
                {
                    g.Clear(Color.White);
                    for (int i = page * LinesPerPage; i < Math.Min(lines.Count, (page + 1) * LinesPerPage); i++)
                        g.DrawString(lines[i], font, Brushes.Black, new RectangleF(30 * K, (40 + (i - page * LinesPerPage) * 12) * K, 535 * K, 12 * K), rtl);
                    bitmap.Save(jpeg, ImageFormat.Jpeg);
                }
                int n = objects.Count;
                string content = "q 595 0 0 842 0 0 cm /P Do Q";
                kids.Append(n + 1).Append(" 0 R ");
                objects.Add(latin1.GetBytes("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /XObject << /P " + (n + 3) + " 0 R >> >> /Contents " + (n + 2) + " 0 R >>"));
                objects.Add(latin1.GetBytes("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream"));
                objects.Add(latin1.GetBytes("<< /Type /XObject /Subtype /Image /Width 1240 /Height 1754 /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>\nstream\n")
                    .Concat(jpeg.ToArray()).Concat(latin1.GetBytes("\nendstream")).ToArray());
            }
            objects[1] = latin1.GetBytes("<< /Type /Pages /Kids [" + kids + "] /Count " + pages + " >>");

            MemoryStream pdf = new MemoryStream();
            List<long> offsets = new List<long>();
            Action<string> write = text => { byte[] bytes = latin1.GetBytes(text); pdf.Write(bytes, 0, bytes.Length); };
            write("%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Position);
                write((i + 1) + " 0 obj\n");
                pdf.Write(objects[i], 0, objects[i].Length);
                write("\nendobj\n");
            }
            long xref = pdf.Position;
            write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                write(offset.ToString("D10") + " 00000 n \n");
            write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            pdf.WriteTo(stream);
        }
    }
}
