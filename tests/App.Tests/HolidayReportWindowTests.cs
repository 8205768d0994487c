/*
 * Sets up a HolidayReportWindow without its own constructor and checks that RunReport points the
 * rebuilt viewer at the holiday report over the window's own holiday rows. It runs only the base
 * ActionsWindow constructor and the two setup steps, then swaps the table adapter and binds the
 * location filter. It adds one holiday row before the report runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.HolidayReportTableAdapters;
using SelnoVel.Stars.Forms;
using Xunit;
using static App.Tests.WindowMembers;

namespace App.Tests
{
    /// <summary>
    /// The holiday report window builds a new viewer for every run. Its constructor fills the faculty list from SQL
    /// Server, so the test runs the designer code, binds the filters by hand and reads the holidays from no database.
    /// </summary>
    public class HolidayReportWindowTests
    {
        /// <summary>
        /// Its Fill returns 0 and leaves the table untouched, so the row the test adds is still
        /// there when the report reads the table.
        /// </summary>
        private class NoDatabaseAdapter : P_HOLIDAY_REPORTTableAdapter
        {
            public override int Fill(HolidayReport.P_HOLIDAY_REPORTDataTable dataTable, int? CRT_NO, int? LOCATION_NO, DateTime? FROM_DATE, DateTime? TO_DATE) => 0;
        }

        [Fact]
        public void TheRebuiltViewerShowsTheHolidayReportOverTheHolidayRows()
        {
            Globals.Configuration = new StarsConfiguration();
            // A LOCATION row built from a fresh row's default values gives BindLocationComboBox a
            // location to list.
            Globals.Configuration.DataTables.LOCATION.Rows.Add(Globals.Configuration.DataTables.LOCATION.NewLOCATIONRow().ItemArray);
            using (new StarsForm(false, true))
            using (var window = (HolidayReportWindow)FormatterServices.GetUninitializedObject(typeof(HolidayReportWindow)))
            {
                // Running ActionsWindow's parameterless constructor on the uninitialized object
                // sets up the base form state and skips HolidayReportWindow's constructor.
                typeof(ActionsWindow).GetConstructor(Type.EmptyTypes).Invoke(window, null);
                Run(window, "InitializeComponent", "InitializeActionItems");
                // This must come after InitializeComponent, which assigns this field, and before
                // RunReport.
                Set(window, "p_HOLIDAY_REPORTTableAdapter1", new NoDatabaseAdapter());
                ((FinancialActivityReport)Field(window, "financialActivityReport")).CRSE_TYPE.Rows.Add(DBNull.Value, "(All)", DBNull.Value);
                Globals.Configuration.BindLocationComboBox((System.Windows.Forms.ComboBox)Field(window, "comboLocation"), true, "(All)", false);
                DataTable holidays = ((HolidayReport)Field(window, "holidayReport1")).P_HOLIDAY_REPORT;
                DataRow holiday = holidays.Rows.Add();

                window.GetType().GetMethod("RunReport", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(window, new object[] { true, (RenderingCompleteEventHandler)((s, e) => { }) });

                LocalReport report = ((ReportViewer)Field(window, "ReportView")).LocalReport;
                Assert.Equal("SelnoVel.Stars.Reports.Holiday Report.rdlc", report.ReportEmbeddedResource);
                ReportDataSource source = Assert.Single(report.DataSources);
                Assert.Equal("HolidayReport_P_HOLIDAY_REPORT", source.Name);
                // Assert.Same checks that the data source lists the DataTable's own row object,
                // not an equal copy.
                Assert.Same(holiday, ((DataRowView)((IListSource)source.Value).GetList()[0]).Row);
            }
        }
    }
}
