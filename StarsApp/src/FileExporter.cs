using System.Diagnostics;
using System.IO;
using Microsoft.Reporting.WinForms;

namespace SelnoVel.Stars
{
    /// <summary>Writes a report window's report to a file.</summary>
    public static class FileExporter
    {
        /// <summary>
        /// Renders <paramref name="report"/> as PDF into <paramref name="fileName"/>, replacing
        /// the file, and opens it with the PDF viewer when <paramref name="openAfterExport"/>.
        /// </summary>
        public static void PDFExport(LocalReport report, string fileName, bool openAfterExport = false)
        {
            File.WriteAllBytes(fileName, report.Render("PDF"));
            if (openAfterExport)
                Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
        }
    }
}
