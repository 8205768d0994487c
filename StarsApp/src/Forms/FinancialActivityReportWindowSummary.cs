/*
 * Collects a transaction date range and optional faculty and location filters, then loads matching
 * credit and debit rows on a background worker and shows them in a local report viewer, prints
 * them, or exports them to PDF or Excel. The window opens as a small setup panel. View calls
 * ShowReportArea, which moves the date filter into the action-items pane and opens the report
 * area. Print, PDF and Excel run the report without showing it and act in the viewer's
 * RenderingComplete callback. The shared DataSet creditDebitReport1 is filled by
 * reportWorker_DoWork and later read by ExcelExport, which pairs each credit with matching debits
 * through AdjustFinancialReport3 and findSum.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.CreditDebitReportTableAdapters;

namespace SelnoVel.Stars.Forms
{
    internal partial class FinancialActivityReportWindowSummary : ActionsWindow
    {
        /// <summary>
        /// Snapshot of the filter values, taken on the UI thread in RunReport and handed to the
        /// worker as its argument, so DoWork reads no controls. A null CRT_NO or LOCATION_NO means
        /// the combo held DBNull, and null is passed on to the table adapters.
        /// </summary>
        private struct ReportArgs
        {
            public DateTime FromDate;
            public DateTime ToDate;
            public int? CRT_NO;
            public int? LOCATION_NO;
        }
        /// <summary>
        /// FiltersGroup receives the date filter group when ShowReportArea runs. ActionsGroup holds
        /// the Refresh, Excel and PDF buttons, whose clicks go to
        /// ActionsGroupAfter_ActionItemClick.
        /// </summary>
        private ActionItemsGroup FiltersGroup, ActionsGroup;

        public FinancialActivityReportWindowSummary()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            // Must run before ShowReportArea, which adds to FiltersGroup.
            InitializeActionItems();
            // this is to clear the selection that is saved in the designer
            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_CREDIT_DEBIT_FULL_REPORTTableAdapter1, 0);
            // cRSETYPEBindingSource, the data source of comboFaculty, reads this table, so the
            // faculty list is filled here before a selection is set.
            cRSE_TYPETableAdapter.Fill(financialActivityReport.CRSE_TYPE);
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // DBNull as the selected value means no faculty is chosen; RunReport turns it into a
            // null CRT_NO.
            comboFaculty.SelectedValue = DBNull.Value;

            // Attached only after both pickers are set to today, so those first assignments do not
            // run the range checks.
            FromDate.ValueChanged += FromDate_ValueChanged;
            ToDate.ValueChanged += ToDate_ValueChanged;
            // location
            ActionItemsLayout.Visible = false;
            // The location label and combo follow the configuration's MultiLocation property
            // through data binding, so both hide when it is false.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            new StarsConfiguration.ReloadProtector(this).AddControl(comboLocation);
        }

        /// <summary>
        /// Switches from the compact setup layout to the full report layout: the window becomes
        /// sizable, the date group moves into the Filters pane, the setup panel hides, the report
        /// panel opens and the window grows to 930 by 460.
        /// </summary>
        public void ShowReportArea()
        {
            FormBorderStyle = FormBorderStyle.Sizable;
            // move the controls out of setup panel
            SetupPanel.Controls.Remove(InvoiceDateFilterGroup);

            FromDate.Left = InvoiceDateFilterGroup.Margin.Left;
            ToDate.Left = InvoiceDateFilterGroup.Margin.Left;

            // With the designer width of 224 and the default margin of 3 per side, both pickers
            // become 218 wide and start at x = 3.
            FromDate.Width = InvoiceDateFilterGroup.Width - InvoiceDateFilterGroup.Margin.Horizontal;
            ToDate.Width = InvoiceDateFilterGroup.Width - InvoiceDateFilterGroup.Margin.Horizontal;

            // The From/To labels of the prep panel are hidden. ToDate is placed at y = 58 and the
            // group grows to 90 so ToLabelReportArea, at y = 40, sits between the two pickers.
            InvoiceDatePrepPanel.Visible = false;

            ToDate.Top = 58;
            InvoiceDateFilterGroup.Height = 90;
            ToLabelReportArea.Visible = true;

            FiltersGroup.AddItem(InvoiceDateFilterGroup);

            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;
            Width = 930;
            Height = 460;
        }

        private void InitializeActionItems()
        {
            // ActionItemsLayout stays hidden, as the constructor sets it, until ShowReportArea
            // shows it.
            FiltersGroup = new ActionItemsGroup("Filters");
            ActionItemsLayout.Controls.Add(FiltersGroup);

            ActionsGroup = new ActionItemsGroup("Actions");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));
            ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // Item names match the ActionButtonStyle names added in InitializeActionItems; any
            // other name is ignored. Refresh reruns the report in the report area and re-enables
            // all action items once rendering completes.
            switch (e.ItemName)
            {
                case "Excel":
                    ExcelExport();
                    break;
                case "PDF":
                    PDFExport();
                    break;
                case "Refresh":
                    RunReport(true, delegate (object s, RenderingCompleteEventArgs E)
                    {
                        ActionsGroup.EnableAll();
                    });
                    break;
            }
        }

        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            // Keeps FromDate <= ToDate. Example: From on the 10th and To set to the 5th moves From
            // to the 5th. That assignment fires FromDate_ValueChanged, which finds To >= From and
            // stops, so the two handlers do not loop.
            if (FromDate.Value > ToDate.Value) FromDate.Value = ToDate.Value;
        }

        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of ToDate_ValueChanged: moving From past To pulls To forward to the same
            // date.
            if (ToDate.Value < FromDate.Value) ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// Builds a new viewer on each run, so RenderingComplete handlers attached on earlier runs
        /// stay with the disposed viewer and only finishedAction fires for this run. The filters
        /// are then captured and the query runs on a worker. UseReportArea picks both the animation
        /// label and the completion handler.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;

            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();
            ReportView = new ReportViewer();
            ReportView.BorderStyle = BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            ReportView.LocalReport.DataSources.Add(new ReportDataSource("FinancialActivityReport_P_FINANCIAL_ACTIVITY_REPORT", this.pFINANCIALACTIVITYREPORTBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Financial Activity Report.rdlc";
            ReportView.Location = new System.Drawing.Point(0, 0);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = true;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new System.Drawing.Size(799, 395);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = ZoomMode.Percent;
            ReportView.ZoomPercent = 100;
            TopSplit.Panel2.Controls.Add(ReportView);

            // Fires when the viewer finishes rendering after RefreshReport in the completion
            // handler, so the print, PDF and Excel actions see the freshly loaded data.
            ReportView.RenderingComplete += finishedAction;

            ShowProcessingAnimation(UseReportArea);


            BackgroundWorker backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.DoWork += reportWorker_DoWork;
            if (UseReportArea) backgroundWorker1.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else backgroundWorker1.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;
            ReportArgs reportArgs = new ReportArgs();
            reportArgs.FromDate = FromDate.Value.Date;
            reportArgs.ToDate = ToDate.Value.Date;
            // A DBNull selection becomes null; any other value is cast to int.
            reportArgs.CRT_NO = comboFaculty.SelectedValue is DBNull ? (int?)null : (int)comboFaculty.SelectedValue;
            reportArgs.LOCATION_NO = comboLocation.SelectedValue is DBNull ? (int?)null : (int)comboLocation.SelectedValue;
            backgroundWorker1.RunWorkerAsync(reportArgs);
        }

        /// <summary>
        /// Completion for the report-area path. If the window closed during the query, only the
        /// status is reset. Otherwise RefreshReport starts rendering, which leads to
        /// finishedAction. On error, ReportRunFailed gets a callback that re-enables the action
        /// items.
        /// </summary>
        private void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }

            HideProcessingAnimation(true);
            ReportView.RefreshReport();

            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");
            if (e.Error != null)
            {
                // handle errors
                ReportWindowSupport.ReportRunFailed(this, e.Error, 
                    () => ActionsGroup.EnableAll() );
            }
        }

        /// <summary>
        /// Completion for the setup-panel path. On error the callback re-enables the four setup
        /// buttons that the click handlers disabled.
        /// </summary>
        private void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }

            HideProcessingAnimation(false);
            ReportView.RefreshReport();

            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");
            if (e.Error != null)
            {
                // handle errors
                ReportWindowSupport.ReportRunFailed(this, e.Error,
                    () => EnableButtons() );
            }
        }

        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread.
            var Args = (ReportArgs)e.Argument;

            // Constraint checks are turned off so the fills below do not fail on schema
            // constraints in the typed DataSet.
            creditDebitReport1.EnforceConstraints = false;

            // Both tables are filled with the same date range and filters. These are the tables
            // that ExcelExport reads later.
            p_DEBIT_REPORTTableAdapter1.Fill(creditDebitReport1.P_DEBIT_REPORT, Args.FromDate.Date, Args.ToDate.Date, Args.CRT_NO, Args.LOCATION_NO);
            p_CREDIT_REPORTTableAdapter1.Fill(creditDebitReport1.P_CREDIT_REPORT, Args.FromDate.Date, Args.ToDate.Date, Args.CRT_NO, Args.LOCATION_NO);


            // The report receives the dates as strings in the current culture.
            ReportView.LocalReport.SetParameters(new ReportParameter[] {
                new ReportParameter("FromDate", Args.FromDate.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                new ReportParameter("ToDate", Args.ToDate.ToString(System.Globalization.CultureInfo.CurrentCulture))
            });
        }

        private void ShowProcessingAnimation(bool UseReportArea)
        {
            // processingAnimation lies over the report panel, and processingAnimationNoView lies
            // in the setup panel.
            if (UseReportArea) processingAnimation.Visible = true;
            else processingAnimationNoView.Visible = true;
        }

        private void CenterProcessingAnimation()
        {
            // Centers by halving sizes with integer division. Example: a panel 612 wide and a
            // label 225 wide give x = 306 - 112 = 194.
            processingAnimation.Location = new System.Drawing.Point((TopSplit.Panel2.Width / 2) - (processingAnimation.Width / 2), (TopSplit.Panel2.Height / 2) - (processingAnimation.Height / 2));
            processingAnimationNoView.Location = new System.Drawing.Point((SetupPanel.Width / 2) - (processingAnimation.Width / 2), (SetupPanel.Height / 2) - (processingAnimation.Height / 2));
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea) processingAnimation.Visible = false;
            else processingAnimationNoView.Visible = false;
        }

        private void FinancialActivityReportWindow_Resize(object sender, EventArgs e)
        {
            // Keeps the animation labels centered as the window size changes.
            CenterProcessingAnimation();
        }

        private void GoButton_Click(object sender, EventArgs e)
        {
            // ShowReportArea runs first, so the viewer panel is open before the animation and the
            // report appear.
            ShowReportArea();
            RunReport(true, delegate (object s, RenderingCompleteEventArgs E)
            {
                ActionsGroup.EnableAll();
            });
        }

        /// <summary>
        /// Builds an Excel workbook on its own worker from the credit and debit tables loaded by
        /// the last report run. excelProgress1 is tied to the worker for progress display, and the
        /// completion handler hides the progress panel, detaches the worker and shows any error.
        /// </summary>
        protected void ExcelExport()
        {
            BackgroundWorker excelWorker = new BackgroundWorker();
            excelWorker.DoWork += (s, e) => {
                using (var doc = ExcelDocument.NewWorkbook(1))
                {
                    doc.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    var c = creditDebitReport1.P_CREDIT_REPORT;
                    var d = creditDebitReport1.P_DEBIT_REPORT;
                    var report = AdjustFinancialReport3(c, d);

                    doc.ExportData(report);
                    doc.ShowDocument();
                }
            };
            // Must be set before RunWorkerAsync, since ReportProgress throws on a worker that does
            // not report progress.
            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;
            excelWorker.RunWorkerCompleted += (s, e) =>
            {
                progressPanel.Visible = false;
                excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Output of findSum, read by AdjustFinancialReport3 right after each call.
        /// </summary>
        static bool subsetFound;
        /// <summary>
        /// Pairs each credit row (ct) with the debit rows (dt) of the same student and enrolment
        /// into one wide row. Column 0 is the debit's transaction date, columns 1-14 describe the
        /// credit and columns 15-26 the debit. The second set of names carries a trailing space
        /// because DataTable column names must be unique.
        /// </summary>
        private static DataTable AdjustFinancialReport3(DataTable ct, DataTable dt)
        {
            DataTable dtC = new DataTable("Report");

            dtC.Columns.Add("Transaction Date", typeof(DateTime));
            dtC.Columns.Add("Student No", typeof(string));
            dtC.Columns.Add("Student Name", typeof(string));
            dtC.Columns.Add("Enrol No", typeof(string));
            dtC.Columns.Add("Start", typeof(DateTime));
            dtC.Columns.Add("End", typeof(DateTime));
            dtC.Columns.Add("Course", typeof(string));
            dtC.Columns.Add("Faculty", typeof(string));
            dtC.Columns.Add("Location", typeof(string));
            dtC.Columns.Add("Invoice Date", typeof(DateTime));
            dtC.Columns.Add("Invoice No", typeof(string));
            dtC.Columns.Add("Fee", typeof(string));
            dtC.Columns.Add("Invoice Total", typeof(decimal));
            dtC.Columns.Add("Credit Transfer", typeof(decimal));
            dtC.Columns.Add("Transfer Out", typeof(decimal));
            dtC.Columns.Add("Enrol No ", typeof(string));
            dtC.Columns.Add("Start ", typeof(DateTime));
            dtC.Columns.Add("End ", typeof(DateTime));
            dtC.Columns.Add("Course ", typeof(string));
            dtC.Columns.Add("Faculty ", typeof(string));
            dtC.Columns.Add("Location ", typeof(string));
            dtC.Columns.Add("Invoice Date ", typeof(DateTime));
            dtC.Columns.Add("Invoice No ", typeof(string));
            dtC.Columns.Add("Fee ", typeof(string));
            dtC.Columns.Add("Invoice Total ", typeof(decimal));
            dtC.Columns.Add("Credit Transfer ", typeof(decimal));
            dtC.Columns.Add("Transfer Out ", typeof(decimal));
            // i and k live across outer iterations: i is the last credit row of the current group,
            // and k is the debit taken by the last direct match, so the next credit cannot take
            // that debit again right away.
            bool added = false;
            decimal tota = 0;
            int selInv = 0;
            int selCr = 0;
            string invNo = "";
            List<decimal> result;
            bool haveMore = false;
            int i = 0;
            int k = -1;
            // index can jump forward to i inside the body, which skips the rest of a credit group
            // once its total has been matched.
            for (int index = 0; index < ct.Rows.Count; index++)
            {
                DataRow ctR = dtC.NewRow();
                added = false;
                selCr = 0;
                invNo = "";
                result = new List<decimal>();
                subsetFound = false;
                tota = 0;
                haveMore = false;
                // Credit fields are copied by position. The credit amount in column 0 goes to
                // Credit Transfer (13), and Transfer Out (14) is 0 on the credit side.
                ctR[1] = ct.Rows[index][1];
                ctR[2] = ct.Rows[index][2];
                ctR[3] = ct.Rows[index][7];
                ctR[4] = ct.Rows[index][4];
                ctR[5] = ct.Rows[index][5];
                ctR[6] = ct.Rows[index][3];
                ctR[7] = ct.Rows[index][16];
                ctR[8] = ct.Rows[index][15];
                ctR[9] = ct.Rows[index][13];
                ctR[10] = ct.Rows[index][12];
                ctR[11] = ct.Rows[index][6];
                ctR[12] = ct.Rows[index][14];
                ctR[13] = ct.Rows[index][0];
                ctR[14] = 0;

                // Sums the amounts of this and later credits with the same enrolment (col 7) and
                // student (col 1). Example: credits of 100 and 50 give tota = 150, and i ends on
                // the second row.
                for (int r = index; r < ct.Rows.Count; r++)
                {
                    if (ct.Rows[index][7].ToString() == ct.Rows[r][7].ToString()
                        && ct.Rows[index][1].ToString() == ct.Rows[r][1].ToString()
                        )
                    {
                        tota += decimal.Parse(ct.Rows[r][0].ToString());
                        i = r;
                    }

                }
                // Direct match: a debit of the same student and enrolment whose amount (col 13)
                // equals either this credit or the group total. Example: credits 100 and 50
                // against a debit of 150 give one row showing 150 / 150, and the loop resumes
                // after the second credit.
                for (int z = 0; z < dt.Rows.Count; z++)
                {
                    if (ct.Rows[index][1].ToString() == dt.Rows[z][1].ToString()
                        && ct.Rows[index][7].ToString() == dt.Rows[z][0].ToString()
                        && k != z
                        && (decimal.Parse(ct.Rows[index][0].ToString()) == decimal.Parse(dt.Rows[z][13].ToString())
                        || tota == decimal.Parse(dt.Rows[z][13].ToString())))
                    {
                        if (tota == decimal.Parse(dt.Rows[z][13].ToString()))
                        {
                            index = i;
                            ctR[13] = tota;
                        }

                        // Debit fields are copied by position. On the debit side Credit Transfer
                        // is 0 and Transfer Out holds the debit amount.
                        ctR[15] = dt.Rows[z][7];
                        ctR[16] = dt.Rows[z][4];
                        ctR[17] = dt.Rows[z][5];
                        ctR[18] = dt.Rows[z][19];
                        ctR[19] = dt.Rows[z][18];
                        ctR[20] = dt.Rows[z][17];
                        ctR[21] = dt.Rows[z][15];
                        ctR[22] = dt.Rows[z][10];
                        ctR[23] = dt.Rows[z][6];
                        ctR[24] = dt.Rows[z][16];
                        ctR[25] = 0;
                        ctR[26] = dt.Rows[z][13];
                        ctR[0] = dt.Rows[z][14];
                        dtC.Rows.Add(ctR);
                        added = true;
                        k = z;
                        break;
                    }
                }
                // With no single match, every debit for the enrolment is gathered, and findSum
                // checks whether some subset adds up to the group total. selCr ends on the last
                // matching debit, and invNo collects each distinct invoice number followed by "/".
                if (!added)
                {

                    for (int z = 0; z < dt.Rows.Count; z++)
                    {

                        if (ct.Rows[index][7].ToString() == dt.Rows[z][0].ToString()
                            && ct.Rows[index][1].ToString() == dt.Rows[z][1].ToString()
                            )
                        {
                            selInv = int.Parse(dt.Rows[z][7].ToString());
                            result.Add(decimal.Parse(dt.Rows[z][13].ToString()));
                            selCr = z;
                            if (!invNo.Contains(dt.Rows[z][10].ToString()))
                            {
                                invNo += dt.Rows[z][10].ToString() + "/";
                            }
                        }
                    }

                    // Example: debits of 80, 40 and 30 against tota = 120 succeed with 80 + 40.
                    // The row then shows the group total on both sides and the last matching
                    // debit's details.
                    findSum(result, tota, 0);
                    if (subsetFound)
                    {
                        ctR[13] = tota;


                        ctR[15] = dt.Rows[selCr][7];
                        ctR[16] = dt.Rows[selCr][4];
                        ctR[17] = dt.Rows[selCr][5];
                        ctR[18] = dt.Rows[selCr][19];
                        ctR[19] = dt.Rows[selCr][18];
                        ctR[20] = dt.Rows[selCr][17];
                        ctR[21] = dt.Rows[selCr][15];
                        // invNo always ends with "/" here because subsetFound can only be true after at
                        // least one debit was added. Removing from the last "/" drops that
                        // trailing separator.
                        ctR[22] = invNo.Remove(invNo.LastIndexOf('/'));
                        ctR[23] = dt.Rows[selCr][6];
                        ctR[24] = dt.Rows[selCr][16];
                        ctR[25] = 0;
                        ctR[26] = tota;
                        ctR[0] = dt.Rows[selCr][14];
                        dtC.Rows.Add(ctR);
                        // As in a direct total match, the rest of the group is skipped.
                        index = i;
                    }
                    else haveMore = true;
                }
                // Retries against this credit's own amount instead of the total. result is cleared
                // first, so every debit appears once in the list. If this
                // also fails, no row is added for the credit and it is left out of the export.
                if (!added & haveMore)
                {
                    result.Clear();
                    for (int z = 0; z < dt.Rows.Count; z++)
                    {
                        if (ct.Rows[index][7].ToString() == dt.Rows[z][0].ToString()
                            && ct.Rows[index][1].ToString() == dt.Rows[z][1].ToString()
                            )
                        {
                            selInv = int.Parse(dt.Rows[z][7].ToString());
                            result.Add(decimal.Parse(dt.Rows[z][13].ToString()));
                            selCr = z;
                            if (!invNo.Contains(dt.Rows[z][10].ToString()))
                            {
                                invNo = dt.Rows[z][10].ToString() + "/";
                            }
                        }
                    }

                    // findSum returns its result through the static subsetFound flag, so it must be
                    // read right after the call. Because the flag is static, two exports running
                    // at once would overwrite each other's value.
                    findSum(result, decimal.Parse(ct.Rows[index][0].ToString()), 0);
                    if (subsetFound)
                    {

                        ctR[15] = dt.Rows[selCr][7];
                        ctR[16] = dt.Rows[selCr][4];
                        ctR[17] = dt.Rows[selCr][5];
                        ctR[18] = dt.Rows[selCr][19];
                        ctR[19] = dt.Rows[selCr][18];
                        ctR[20] = dt.Rows[selCr][17];
                        ctR[21] = dt.Rows[selCr][15];
                        ctR[22] = invNo.Remove(invNo.LastIndexOf('/'));
                        ctR[23] = dt.Rows[selCr][6];
                        ctR[24] = dt.Rows[selCr][16];
                        ctR[25] = 0;
                        // Both sides show this credit's own amount. index is not advanced, so
                        // later credits of the group are handled one by one.
                        ctR[26] = decimal.Parse(ct.Rows[index][0].ToString());
                        ctR[0] = dt.Rows[selCr][14];
                        dtC.Rows.Add(ctR);

                    }
                }
            }
            return dtC;
        }


        /// <summary>
        /// Depth-first search for a subset of numbers, starting at index, that sums to target. Each
        /// entry is used at most once because recursion continues from i + 1, and entries larger
        /// than the remainder are skipped. Every return sets subsetFound, so after the top-level
        /// call it is true exactly when the returned list is non-empty. Example: [80, 40, 30] with
        /// target 70 skips 80, then finds 40 + 30. An empty list, or a target that no entries
        /// reach, returns an empty list.
        /// </summary>
        private static List<decimal> findSum(List<decimal> numbers, decimal target, int index = 0)
        {
            for (int i = index; i < numbers.Count; i++)
            {
                decimal remaining = target - numbers[i];
                if (remaining < 0) continue;
                else if (remaining == 0)
                {
                    /* zero? We're done! */
                    subsetFound = true;
                    return new List<decimal> { numbers[i] };
                }
                var res = findSum(numbers, remaining, i + 1);
                if (res.Count > 0)
                {
                    res.Insert(0, numbers[i]);
                    subsetFound = true;
                    return res;
                }
            }
            subsetFound = false;
            return new List<decimal>();
        }
        protected void PDFExport()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Acrobat (PDF) File|*.pdf";
            saveFileDialog1.Title = "Save As";
            saveFileDialog1.OverwritePrompt = true;

            // The dialog result is not read. FileName stays empty when a new dialog is cancelled,
            // so the check below skips the export.
            saveFileDialog1.ShowDialog();

            if (saveFileDialog1.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, saveFileDialog1.FileName, true);
        }

        private void FinancialActivityReportWindow_Shown(object sender, EventArgs e)
        {
           
            // Centers the labels once the window is shown and its panel sizes are final.
            CenterProcessingAnimation();
        }


        private void PDFButton_Click(object sender, EventArgs e)
        {
            // The four setup buttons stay disabled until the report renders and the callback runs,
            // or until the failure handler re-enables them.
            DisableButtons();

            RunReport(false, delegate (object s, RenderingCompleteEventArgs E)
            {
                PDFExport();
                EnableButtons();
            });
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();

            RunReport(false, delegate (object s, RenderingCompleteEventArgs E)
            {
                // Opens the print dialog for the report that has just been rendered.
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();

            RunReport(false, delegate (object s, RenderingCompleteEventArgs E)
            {
                // ExcelExport starts its own worker and returns at once, so the buttons are
                // re-enabled while the workbook may still be building.
                ExcelExport();
                EnableButtons();
            });
        }

        private void DisableButtons()
        {
            GoButton.Enabled = false;
            PrintButton.Enabled = false;
            PDFButton.Enabled = false;
            ExcelButton.Enabled = false;
        }

        private void EnableButtons()
        {
            GoButton.Enabled = true;
            PrintButton.Enabled = true;
            PDFButton.Enabled = true;
            ExcelButton.Enabled = true;
        }

        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early while the combo has no selection, for example while its list is being
            // rebound.
            if (comboLocation.SelectedIndex == -1) return;

            var CRSETYPENO = comboFaculty.SelectedValue;
            // Narrows the faculty list to entries for the chosen location plus those with no
            // location, e.g. "LOCATION_NO = 3 OR LOCATION_NO IS NULL". A DBNull location clears
            // the filter.
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? "" : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
            comboFaculty.SelectedValue = CRSETYPENO;
            // Restores the previous faculty if it is still listed. If it was filtered out, the
            // selection falls back to DBNull, meaning no faculty.
            if (comboFaculty.SelectedIndex == -1) comboFaculty.SelectedValue = DBNull.Value;

            
        }

        private void SetupPanel_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
