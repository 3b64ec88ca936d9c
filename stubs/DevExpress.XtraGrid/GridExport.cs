// Stand-in for the DevExpress grid export: writes the view's rows as a plain text PDF (Helvetica, A4 landscape,
// header repeated on each page) or as an Excel 2003 XML spreadsheet (.xls, opened by Excel and LibreOffice).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;

namespace DevExpress.XtraGrid
{
    internal static class GridExportWriter
    {
        internal class Row
        {
            public int Level;
            public string GroupText; // set for group rows
            public string[] Texts;
            public object[] Values;
        }

        const float PageW = 842, PageH = 595, Margin = 30, FontSize = 8, LineH = 12;

        /// <summary>
        /// The PDF uses the standard Helvetica font without embedding it, so any character above
        /// code 255 comes out as '?' and control characters come out as spaces. Cell texts are also
        /// cut with "..." to fit their column width. The DevExpress PDF export instead renders the
        /// view with its fonts and appearances.
        /// </summary>
        public static void WritePdf(string path, string[] headers, int[] widths, List<Row> rows)
        {
            float total = 0; foreach (var w in widths) total += Math.Max(1, w);
            var cw = new float[widths.Length];
            for (int i = 0; i < widths.Length; i++) cw[i] = (PageW - 2 * Margin) * Math.Max(1, widths[i]) / Math.Max(1, total);
            var pages = new List<string>();
            var sb = new StringBuilder();
            float y = 0;
            Action newPage = () =>
            {
                if (sb.Length > 0) pages.Add(sb.ToString());
                sb.Clear();
                y = PageH - Margin - FontSize;
                float x = Margin;
                for (int i = 0; i < headers.Length; i++) { Text(sb, "F2", x + 2, y, Fit(headers[i], cw[i])); x += cw[i]; }
                y -= 4;
                sb.AppendFormat(CultureInfo.InvariantCulture, "0.5 w {0:0.##} {1:0.##} m {2:0.##} {1:0.##} l S\n", Margin, y, PageW - Margin);
                y -= LineH;
            };
            newPage();
            foreach (var r in rows)
            {
                if (y < Margin) newPage();
                if (r.GroupText != null) Text(sb, "F2", Margin + 2 + r.Level * 10, y, Fit(r.GroupText, PageW - 2 * Margin - r.Level * 10));
                else
                {
                    float x = Margin;
                    for (int i = 0; i < cw.Length && i < r.Texts.Length; i++) { Text(sb, "F1", x + 2, y, Fit(r.Texts[i], cw[i])); x += cw[i]; }
                }
                y -= LineH;
            }
            pages.Add(sb.ToString());

            var objects = new List<string>();
            int pagesObj = 2, firstPage = 5;
            var kids = new StringBuilder();
            for (int i = 0; i < pages.Count; i++) kids.Append(firstPage + i * 2).Append(" 0 R ");
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add("<< /Type /Page /Parent " + pagesObj + " 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + (firstPage + i * 2 + 1) + " 0 R >>");
                objects.Add("<< /Length " + Latin1(pages[i]).Length + " >>\nstream\n" + pages[i] + "endstream");
            }
            using (var ms = new MemoryStream())
            {
                Action<string> write = s => { var b = Latin1(s); ms.Write(b, 0, b.Length); };
                write("%PDF-1.4\n");
                var offsets = new List<long>();
                for (int i = 0; i < objects.Count; i++) { offsets.Add(ms.Position); write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n"); }
                long xref = ms.Position;
                var x = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var o in offsets) x.Append(o.ToString("0000000000")).Append(" 00000 n \n");
                x.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                write(x.ToString());
                File.WriteAllBytes(path, ms.ToArray());
            }
        }

        static void Text(StringBuilder sb, string font, float x, float y, string s)
        {
            if (string.IsNullOrEmpty(s)) return;
            sb.AppendFormat(CultureInfo.InvariantCulture, "BT /{0} {1} Tf {2:0.##} {3:0.##} Td (", font, FontSize, x, y);
            foreach (var c in s)
            {
                if (c == '\\' || c == '(' || c == ')') sb.Append('\\').Append(c);
                else if (c < 32) sb.Append(' ');
                else sb.Append(c > 255 ? '?' : c);
            }
            sb.Append(") Tj ET\n");
        }

        // Cuts the text so it fits the column (Helvetica averages about half the font size per character).
        static string Fit(string s, float width)
        {
            s = (s ?? string.Empty).Replace("\r", " ").Replace("\n", " ");
            int max = (int)((width - 4) / (FontSize * 0.52f));
            if (max <= 0) return string.Empty;
            return s.Length <= max ? s : (max > 3 ? s.Substring(0, max - 3) + "..." : s.Substring(0, max));
        }

        static byte[] Latin1(string s)
        {
            var b = new byte[s.Length];
            for (int i = 0; i < s.Length; i++) b[i] = s[i] > 255 ? (byte)'?' : (byte)s[i];
            return b;
        }

        /// <summary>
        /// Writes an Excel 2003 XML spreadsheet as UTF-8 text whatever the file extension, where
        /// the DevExpress XLS export writes a binary Excel workbook.
        /// </summary>
        public static void WriteXls(string path, string[] headers, int[] widths, List<Row> rows)
        {
            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<?mso-application progid=\"Excel.Sheet\"?>\n");
            sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\n");
            sb.Append("<Styles><Style ss:ID=\"h\"><Font ss:Bold=\"1\"/><Interior ss:Color=\"#DDDDDD\" ss:Pattern=\"Solid\"/></Style><Style ss:ID=\"g\"><Font ss:Bold=\"1\"/></Style><Style ss:ID=\"d\"><NumberFormat ss:Format=\"Short Date\"/></Style><Style ss:ID=\"t\"><NumberFormat ss:Format=\"General Date\"/></Style></Styles>\n");
            sb.Append("<Worksheet ss:Name=\"Sheet1\"><Table>\n");
            foreach (var w in widths) sb.AppendFormat(CultureInfo.InvariantCulture, "<Column ss:Width=\"{0}\"/>\n", Math.Max(20, w * 3 / 4));
            sb.Append("<Row>");
            foreach (var h in headers) Cell(sb, "h", "String", h);
            sb.Append("</Row>\n");
            foreach (var r in rows)
            {
                sb.Append("<Row>");
                if (r.GroupText != null) Cell(sb, "g", "String", new string(' ', r.Level * 2) + r.GroupText);
                else
                    for (int i = 0; i < r.Texts.Length; i++)
                    {
                        var v = r.Values[i]; var t = r.Texts[i] ?? string.Empty;
                        bool plain = v != null && t == Convert.ToString(v, CultureInfo.CurrentCulture);
                        if (v is DateTime && t.Length > 0) Cell(sb, ((DateTime)v).TimeOfDay == TimeSpan.Zero ? "d" : "t", "DateTime", ((DateTime)v).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture));
                        else if ((plain || t.Length == 0) && (v is int || v is long || v is short || v is decimal || v is double || v is float) && t.Length > 0)
                            Cell(sb, null, "Number", Convert.ToString(v, CultureInfo.InvariantCulture));
                        else Cell(sb, null, "String", t);
                    }
                sb.Append("</Row>\n");
            }
            sb.Append("</Table></Worksheet>\n</Workbook>\n");
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        static void Cell(StringBuilder sb, string style, string type, string text)
        {
            var clean = new StringBuilder();
            foreach (var c in text ?? string.Empty) if (c >= 32 || c == '\t' || c == '\n' || c == '\r') clean.Append(c);
            sb.Append("<Cell").Append(style != null ? " ss:StyleID=\"" + style + "\"" : string.Empty).Append("><Data ss:Type=\"").Append(type).Append("\">")
              .Append(SecurityElement.Escape(clean.ToString())).Append("</Data></Cell>");
        }
    }
}
