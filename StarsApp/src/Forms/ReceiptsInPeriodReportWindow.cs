using System;
using System.Data;
using SelnoVel.Stars.DataSets.ReceiptsInPeriodReportTableAdapters;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Report window with two modes. The setup panel collects the period, location and faculty. The
    /// report area shows the rendered report. Print, Excel and PDF run the report without switching
    /// to the report area.
    /// </summary>
    /// <remarks>
    /// The Credits In Period Report window's layout and logic over the receipts procedure and report.
    /// Its faculty list is the one the base fills (the same CRSE_TYPE query).
    /// </remarks>
    internal class ReceiptsInPeriodReportWindow : CreditsInPeriodReportWindow
    {
        // Made by the field initializers, so they are there when the base constructor binds ReportTable.
        private readonly DataSets.ReceiptsInPeriodReport receiptsInPeriodReport = new DataSets.ReceiptsInPeriodReport { EnforceConstraints = false };
        private P_RECEIPT_IN_PERIOD_REPORTTableAdapter p_RECEIPT_IN_PERIOD_REPORTTableAdapter = ExtendedTableAdapter.NoTimeout(new P_RECEIPT_IN_PERIOD_REPORTTableAdapter());

        public ReceiptsInPeriodReportWindow()
        {
            Name = "ReceiptsInPeriodReportWindow";
            Text = "Receipts In Period Report";
        }

        protected override DataTable ReportTable => receiptsInPeriodReport.P_RECEIPT_IN_PERIOD_REPORT;
        protected override string ReportDataSourceName => "ReceiptsInPeriodReport_P_RECEIPT_IN_PERIOD_REPORT";
        protected override string ReportEmbeddedResource => "SelnoVel.Stars.Reports.Receipts In Period Report.rdlc";

        protected override void FillReport(DateTime fromDate, DateTime toDate, int? CRT_NO, int? LOCATION_NO) =>
            p_RECEIPT_IN_PERIOD_REPORTTableAdapter.Fill(receiptsInPeriodReport.P_RECEIPT_IN_PERIOD_REPORT, fromDate, toDate, CRT_NO, LOCATION_NO);
    }
}
