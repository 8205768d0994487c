using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Runs a report too large for the report viewer straight into Excel: the rows are loaded on
    /// a worker thread while the window shows it is busy, then put in a new workbook on the UI
    /// thread and shown. A failure is told to the user like a failed report run.
    /// </summary>
    public static class LargeReportRunner
    {
        public static void Run(Form owner, string title, Func<DataTable> loadData, Action<bool> setBusy)
        {
            setBusy(true);
            Globals.SetStatus("Preparing " + title + "...");
            var worker = new BackgroundWorker();
            worker.DoWork += (s, e) => e.Result = loadData();
            worker.RunWorkerCompleted += (s, e) =>
            {
                worker.Dispose();
                try
                {
                    if (e.Error != null)
                    {
                        ReportWindowSupport.ReportRunFailed(owner, e.Error, null);
                        return;
                    }
                    using (var document = ExcelDocument.NewWorkbook(1))
                    {
                        document.ExportData((DataTable)e.Result);
                        document.ShowDocument();
                    }
                }
                catch (Exception ex)
                {
                    ReportWindowSupport.ReportRunFailed(owner, ex, null);
                }
                finally
                {
                    setBusy(false);
                    Globals.SetStatus("Ready");
                }
            };
            worker.RunWorkerAsync();
        }
    }
}
