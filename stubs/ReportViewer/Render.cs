// Stands in for LocalReport.Render of Microsoft.Reporting.WinForms: with no report definition to
// lay out, the "PDF" it renders lists the report, its parameters and each data source's rows as
// text lines, as the stand-in viewer shows and prints them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public sealed partial class LocalReport
    {
        /// <summary>Renders the report in <paramref name="format"/>; only "PDF" is known here.</summary>
        public byte[] Render(string format)
        {
            // Only PDF is accepted here, while the real LocalReport.Render also renders formats
            // such as Excel, Word and Image, laid out from the report definition.
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("The stand-in report renders PDF only, not " + format + ".");
            return Pdf(Lines());
        }

        private List<string> Lines()
        {
            var lines = new List<string> { ReportEmbeddedResource ?? "" };
            lines.AddRange(Parameters.Values.Select(p => p.Name + " = " + string.Join(", ", p.Values.Cast<string>())));
            foreach (var source in DataSources)
            {
                lines.Add("");
                lines.Add(source.Name);
                IList rows = source.Value is IListSource listSource ? listSource.GetList()
                    : source.Value is IList list ? list
                    : source.Value is IEnumerable items ? items.Cast<object>().ToList() : new List<object>();
                PropertyDescriptorCollection columns = rows is ITypedList typed ? typed.GetItemProperties(null)
                    : rows.Count > 0 ? TypeDescriptor.GetProperties(rows[0]) : PropertyDescriptorCollection.Empty;
                lines.Add(string.Join("  ", columns.Cast<PropertyDescriptor>().Select(c => c.DisplayName)));
                foreach (object row in rows)
                    lines.Add(string.Join("  ", columns.Cast<PropertyDescriptor>().Select(c => Convert.ToString(c.GetValue(row), CultureInfo.CurrentCulture))));
            }
            return lines;
        }

        /// <summary>A plain PDF of A4 pages, 9 pt Helvetica, 60 lines a page.</summary>
        private static byte[] Pdf(List<string> lines)
        {
            var pages = new List<List<string>>();
            for (int i = 0; i < Math.Max(1, lines.Count); i += 60)
                pages.Add(lines.Skip(i).Take(60).ToList());
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            foreach (var page in pages)
            {
                var text = new StringBuilder("BT /F1 9 Tf 11 TL 40 800 Td\n");
                foreach (string line in page)
                    text.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
                text.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count + 2) + " 0 R >>");
                objects.Add("<< /Length " + Encoding.GetEncoding(1252).GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream");
            }
            var encoding = Encoding.GetEncoding(1252);
            using (var pdf = new MemoryStream())
            {
                var offsets = new List<long>();
                Action<string> write = s => { byte[] b = encoding.GetBytes(s); pdf.Write(b, 0, b.Length); };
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
                return pdf.ToArray();
            }
        }
    }
}
