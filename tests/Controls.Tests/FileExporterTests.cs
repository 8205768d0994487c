/*
 * Renders the fees report from a one-row in-memory table to PDF with FileExporter.PDFExport, then
 * reads the file's bytes as text. Code page 1252 maps each byte to one character, so the header,
 * the escaped row text and the trailer can be matched as plain strings.
 */
using System.Data;
using System.IO;
using System.Text;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace SelnoVel.Stars.Tests
{
    public class FileExporterTests
    {
        [Fact]
        public void PdfExportWritesTheReportsRowsToAPdfFile()
        {
            var table = new DataTable("FEES");
            table.Columns.Add("NAME", typeof(string));
            table.Rows.Add("Tuition (full time)");
            var report = new LocalReport { ReportEmbeddedResource = "SelnoVel.Stars.Reports.Fees.rdlc" };
            report.DataSources.Add(new ReportDataSource("Fees", table));
            // The file gets a random name in the temp folder and is deleted in finally, even when
            // an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
            try
            {
                FileExporter.PDFExport(report, file);

                string pdf = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(file));
                Assert.StartsWith("%PDF-", pdf);
                // The parentheses in the row value appear backslash-escaped, as PDF literal
                // strings require.
                Assert.Contains("(Tuition \\(full time\\)) '", pdf);
                Assert.EndsWith("%%EOF\n", pdf);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
