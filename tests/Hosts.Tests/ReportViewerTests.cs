/*
 * Checks that a local report run through the ReportViewer shows the rows of its data source. A
 * one-column table is wrapped in a BindingSource under the data source name the report expects,
 * and the embedded absence report and its FromDate parameter are set. When rendering completes,
 * the first column of the grid named after that data source is read.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace SelnoVel.Stars.Tests
{
    public class ReportViewerTests
    {
        // No report window compiles yet: this goes through the viewer as the report windows'
        // RunReport methods call it (AbsenceReportWindow: a binding source over the report table).
        [Fact]
        public void AReportRunShowsEachDataSourceAsAGrid()
        {
            var table = new DataTable("P_ABSENCE_REPORT");
            table.Columns.Add("STUDENT_NAME");
            table.Rows.Add("Ana Lima");
            table.Rows.Add("Bo Chen");
            var viewer = new ReportViewer();
            viewer.LocalReport.DataSources.Add(new ReportDataSource("AbsenceReport_P_ABSENCE_REPORT", new BindingSource { DataSource = table }));
            viewer.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Absence Report.rdlc";
            viewer.LocalReport.SetParameters(new[] { new ReportParameter("FromDate", "1/02/2026") });
            string[] shown = null;
            // shown stays null unless RenderingComplete fires before RefreshReport returns, so the
            // final assertion also fails if rendering does not finish within that call.
            viewer.RenderingComplete += (s, e) => shown = viewer.Controls[0].Controls.OfType<DataGridView>().Single(g => g.Name == "AbsenceReport_P_ABSENCE_REPORT")
                .Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();

            viewer.RefreshReport();

            // Both rows must appear in table order, since the expected array is compared element
            // by element.
            Assert.Equal(new[] { "Ana Lima", "Bo Chen" }, shown);
        }
    }
}
