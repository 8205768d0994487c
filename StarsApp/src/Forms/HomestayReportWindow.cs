/*
 * Collects homestay report options, fills the P_HOMESTAY_REPORT table of the homestayReport
 * dataset on a background worker, and then either shows the result in an embedded ReportViewer or
 * goes straight to printing or exporting. RunReport rebuilds the viewer and snapshots the control
 * values into ProcedureArguments; the worker fills the table and marshals the report parameters
 * back to the UI thread; the completion handler refreshes the viewer, whose RenderingComplete runs
 * the callback each button supplied. The setup buttons and the export action group are disabled
 * before a run and re-enabled by that callback or passed as the recovery action on failure. Excel
 * export reads the filled table directly, while PDF export and printing use the viewer's local
 * report.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;
using System.Globalization;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.HomestayReportTableAdapters;

namespace SelnoVel.Stars.Forms
{
    partial class HomestayReportWindow : ActionsWindow
    {
        /// <summary>
        /// Export group of Excel and PDF buttons, shown only after ShowReportArea switches to the
        /// viewer layout.
        /// </summary>
        private ActionItemsGroup ActionsGroup;

        P_HOMESTAY_REPORTTableAdapter p_HOMESTAY_REPORTTableAdapter = ExtendedTableAdapter.NoTimeout<P_HOMESTAY_REPORTTableAdapter>(new P_HOMESTAY_REPORTTableAdapter());
        /// <summary>
        /// Wraps the P_HOMESTAY_REPORT table and is handed to every viewer that RunReport builds,
        /// so each new viewer sees the table the worker fills.
        /// </summary>
        private BindingSource p_HOMESTAY_REPORTBindingSource;

        /// <summary>
        /// Replaced on every RunReport call, so code must read this field afresh rather than keep
        /// an earlier viewer.
        /// </summary>
        private ReportViewer ReportView;

        /// <summary>
        /// Becomes true once the airport combo gains focus, even if its value is left unchanged;
        /// from then on status changes no longer overwrite the airport option.
        /// </summary>
        bool airportSearchChangedByUser = false;

        /// <summary>
        /// Stored as short values in comboStatus, passed to the fill as the search option and to
        /// the report as the DateOption parameter.
        /// </summary>
        public enum HomestaySearchOption : short
        {
            [Description("Starting")]
            Starting = 1,
            [Description("Finishing")]
            Finishing = 2,
            [Description("Current")]
            Current = 3
        }

        /// <summary>
        /// Values bound to comboAirportSearchOption; comboStatus_SelectedIndexChanged picks one of
        /// these from the search option.
        /// </summary>
        public enum AirportSearchOption : short
        {
            [Description("All")]
            All = 0,
            [Description("At Start")]
            AtStart = 1,
            [Description("At End")]
            AtEnd = 2
        }

        /// <summary>
        /// Numbered from 1 rather than 0, unlike AirportSearchOption; the selected value goes to
        /// the fill unchanged.
        /// </summary>
        public enum HomestayStatusOption : short
        {
            [Description("All")]
            All = 1,
            [Description("Not Placed")]
            NotPlaced = 2,
            [Description("Placed")]
            Placed = 3
        }

        /// <summary>
        /// InitializeComponent must run first so the controls exist. The dates are set before their
        /// ValueChanged handlers are attached, and the combos are bound before their SelectedValue
        /// is set. Setting comboStatus to Starting fires comboStatus_SelectedIndexChanged, which
        /// already chooses AtStart while the user flag is false.
        /// </summary>
        public HomestayReportWindow()
        {
            InitializeComponent();

            InitializeActionItems();

            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_HOMESTAY_REPORTTableAdapter, 0);
            p_HOMESTAY_REPORTBindingSource = new UIThreadSafeBindingSource(homestayReport.P_HOMESTAY_REPORT);

            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;

            FromDate.ValueChanged += FromDate_ValueChanged;
            ToDate.ValueChanged += ToDate_ValueChanged;

            #region Bind Test Select Combo Boxes to KeyValue Pair Lists
            comboStatus.BindKvpList(Util.EnumToList<short>(typeof(HomestaySearchOption)));
            comboPlacementStatus.BindKvpList(Util.EnumToList<short>(typeof(HomestayStatusOption)));
            comboAirportSearchOption.BindKvpList(Util.EnumToList<short>(typeof(AirportSearchOption)));
            Globals.Configuration.BindLocationComboBox(comboLocation, true);
            #endregion

            comboStatus.SelectedValue = (short)HomestaySearchOption.Starting;
            comboPlacementStatus.SelectedValue = (short)HomestayStatusOption.All;
            comboAirportSearchOption.SelectedValue = (short)AirportSearchOption.AtStart;
            // The airport option combo is enabled only while checkAirport is checked.
            comboAirportSearchOption.DataBindings.Add("Enabled", checkAirport, "Checked");

            // The export group stays hidden while the setup panel is in use.
            ActionItemsLayout.Visible = false;

            // The Additional Filters group is visible only while the configuration's MultiLocation
            // is true.
            groupAdditionalFilters.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            var reloadProtector = new StarsConfiguration.ReloadProtector(this);
            reloadProtector.AddControl(comboLocation);
        }

        /// <summary>
        /// Switches one way from the setup panel to the viewer: the border becomes resizable, the
        /// export group appears, the viewer panel that the designer collapsed is expanded, and the
        /// window grows to 930 by 460. Nothing in this file restores the setup panel.
        /// </summary>
        public void ShowReportArea()
        {
            this.FormBorderStyle = FormBorderStyle.Sizable;

            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            this.TopSplit.Panel2Collapsed = false;
            this.Width = 930;
            this.Height = 460;
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Export");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;

            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        /// <summary>
        /// Only item names "Excel" and "PDF" trigger work; any other name is ignored.
        /// </summary>
        void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Excel":
                    ExcelExport();
                    break;
                case "PDF":
                    PDFExport();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Keeps From no later than To. If From is the 10th and To moves to the 5th, From becomes
        /// the 5th; FromDate_ValueChanged then finds the two dates equal and changes nothing, so
        /// the handlers do not loop.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (FromDate.Value > ToDate.Value)
                FromDate.Value = ToDate.Value;
        }

        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value < FromDate.Value)
                ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// Snapshot of the control values taken on the UI thread, so the worker never reads
        /// controls. The Hide flags are the negation of the matching Show checkboxes.
        /// </summary>
        struct ProcedureArguments
        {
            public DateTime startDate;
            public DateTime endDate;
            public bool HideHomestayNotes;
            public bool HideAirport;
            public int? statusNo;
            public short homestaySearchOption;
            public short airportSearchOption;
            public short homestayStatusOption;
            public int? LOCATION_NO;
            public bool ShowAllEnrols;
            public bool HideBlankAddress;
        }

        /// <summary>
        /// UseReportArea chooses which processing label is shown and which completion handler runs.
        /// finishedAction is attached to the new viewer's RenderingComplete, so it runs only after
        /// the completion handler calls RefreshReport and the report renders.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");

            this.Cursor = Cursors.AppStarting;

            // Creating a new ReportViewer forces the local report to refresh
            // when it needs to. This will reset all filter options.
            this.TopSplit.Panel2.Controls.Remove(ReportView);
            // The old viewer is removed from Panel2 before it is disposed. The new one gets the
            // homestay data source and report definition, replacing the designer's initial
            // settings.
            ReportView.Dispose();
            ReportView = new ReportViewer();
            ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            ReportView.LocalReport.DataSources.Add(
                new Microsoft.Reporting.WinForms.ReportDataSource("HomestayReport_P_HOMESTAY_REPORT", p_HOMESTAY_REPORTBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Homestay Report.rdlc";
            this.ReportView.Location = new System.Drawing.Point(0, 0);
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowFindControls = true;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new System.Drawing.Size(799, 395);
            this.ReportView.TabIndex = 0;
            this.ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            this.ReportView.ZoomPercent = 100;
            this.TopSplit.Panel2.Controls.Add(this.ReportView);
            // The callback belongs to this viewer alone and is discarded with it on the next run.
            ReportView.RenderingComplete += finishedAction;

            ShowProcessingAnimation(UseReportArea);

            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += new DoWorkEventHandler(reportWorker_DoWork);
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedView);
            else
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedNoView);

            // statusNo is always null here. A DBNull location selection becomes a null
            // LOCATION_NO; otherwise the selected value is unboxed as an int.
            reportWorker.RunWorkerAsync(new ProcedureArguments
            {
                startDate = FromDate.Value,
                endDate = ToDate.Value,
                HideHomestayNotes = !checkHomestay.Checked,
                HideAirport = !checkAirport.Checked,
                statusNo = null,
                airportSearchOption = (short)comboAirportSearchOption.SelectedValue,
                homestaySearchOption = (short)comboStatus.SelectedValue,
                homestayStatusOption = (short)comboPlacementStatus.SelectedValue,
                LOCATION_NO = (comboLocation.SelectedValue is DBNull) ? default(int?) : (int)comboLocation.SelectedValue,
                ShowAllEnrols = checkAllEnrols.Checked,
                HideBlankAddress = !checkShowAddressAnyway.Checked
            });
        }

        /// <summary>
        /// If the window has closed during the fill, only the status text is reset. Otherwise the
        /// viewer is refreshed even when the fill failed, and on failure ActionsGroup.EnableAll is
        /// passed as the recovery action.
        /// </summary>
        void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(true);
            ReportView.RefreshReport();
            this.Cursor = this.DefaultCursor;

            Globals.SetStatus("Ready");

            // Navigate back to actions if there is a failure
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, ()=> this.ActionsGroup.EnableAll());
            }
        }

        /// <summary>
        /// Same flow as the viewer case, but it hides the setup-panel label and passes
        /// EnableButtons as the recovery action on failure.
        /// </summary>
        void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(false);
            ReportView.RefreshReport();
            this.Cursor = this.DefaultCursor;

            Globals.SetStatus("Ready");

            // Navigate back to actions if there is a failure
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

        void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. ShowAllEnrols selects FillAllEnrol instead of Fill; both
            // take the same arguments and write into the table behind the binding source. Any
            // exception surfaces as e.Error in the completion handler.
            ProcedureArguments args = (ProcedureArguments)e.Argument;
            if (args.ShowAllEnrols)
                p_HOMESTAY_REPORTTableAdapter.FillAllEnrol(homestayReport.P_HOMESTAY_REPORT,
                    args.startDate, args.endDate, args.statusNo, args.homestaySearchOption, 
                    args.airportSearchOption, args.LOCATION_NO, args.homestayStatusOption);
            else
                p_HOMESTAY_REPORTTableAdapter.Fill(homestayReport.P_HOMESTAY_REPORT,
                    args.startDate, args.endDate, args.statusNo, args.homestaySearchOption, 
                    args.airportSearchOption, args.LOCATION_NO, args.homestayStatusOption);

            // SetParameters goes through Invoke because the viewer was created on the UI thread.
            // The dates are formatted in the current culture, the booleans as "True" or "False",
            // and DateOption as the number, so Starting becomes "1".
            this.Invoke((MethodInvoker)(() => this.ReportView.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] {
                new Microsoft.Reporting.WinForms.ReportParameter("FromDate", args.startDate.ToString(CultureInfo.CurrentCulture)),
                new Microsoft.Reporting.WinForms.ReportParameter("ToDate", args.endDate.ToString(CultureInfo.CurrentCulture)),
                new Microsoft.Reporting.WinForms.ReportParameter("HideHomestayNotes", args.HideHomestayNotes.ToString()),
                new Microsoft.Reporting.WinForms.ReportParameter("HideAirport", args.HideAirport.ToString()),
                new Microsoft.Reporting.WinForms.ReportParameter("DateOption", args.homestaySearchOption.ToString()),
                new Microsoft.Reporting.WinForms.ReportParameter("HideBlankAddress", args.HideBlankAddress.ToString())
            })));
        }

        /// <summary>
        /// Shows the label over the viewer panel when UseReportArea is true, otherwise the one on
        /// the setup panel; HideProcessingAnimation undoes the same choice.
        /// </summary>
        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Centres the viewer label in Panel2: with an 800 by 400 panel and a 300 by 80 label it
        /// lands at (250, 160). The setup label is centred only horizontally and keeps its designer
        /// height.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location =
                new Point((TopSplit.Panel2.Width / 2) - (processingAnimation.Width / 2),
                (TopSplit.Panel2.Height / 2) - (processingAnimation.Height / 2));

            processingAnimationNoView.Left = (this.SetupPanel.Width / 2) - (processingAnimationNoView.Width / 2);
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        private void HomestayReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// The export group stays disabled until the report finishes rendering in the viewer.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();
            ShowReportArea();

            RunReport(true, (s, E) =>
            {
                ActionsGroup.EnableAll();
            });
        }

        /// <summary>
        /// Exports the filled P_HOMESTAY_REPORT table, not the rendered report, in a background
        /// worker. The workbook's progress events are relayed through ReportProgress to
        /// excelProgress1. The completion handler hides the panel, detaches the worker and shows
        /// any error in a message box.
        /// </summary>
        protected void ExcelExport()
        {
            var excelWorker = new BackgroundWorker();
            excelWorker.DoWork += new DoWorkEventHandler((s, e) =>
            {
                using (var excelDocument = ExcelDocument.NewWorkbook(1))
                {
                    excelDocument.ProgressChanged +=
                        (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    excelDocument.ExportData(homestayReport.P_HOMESTAY_REPORT);
                    excelDocument.ShowDocument();
                }
            });

            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;
            excelWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, e) =>
            {
                progressPanel.Visible = false;
                excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            });
            progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Uses the current viewer's local report. An empty file name, as left by cancelling the
        /// dialog, skips the export.
        /// </summary>
        protected void PDFExport()
        {
            var saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Acrobat (PDF) File|*.pdf";
            saveFileDialog1.Title = "Save As";
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.ShowDialog();

            if (saveFileDialog1.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, saveFileDialog1.FileName, true);
        }

        /// <summary>
        /// Runs the report without showing the viewer and opens the print dialog once rendering
        /// completes.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();

            RunReport(false, (s, E) =>
            {
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        /// <summary>
        /// EnableButtons runs as soon as ExcelExport has started its background export, not when
        /// the export finishes.
        /// </summary>
        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();

            RunReport(false, (s, E) =>
            {
                ExcelExport();
                EnableButtons();
            });
        }

        private void DisableButtons()
        {
            PreviewButton.Enabled = false;
            PrintButton.Enabled = false;
            PDFButton.Enabled = false;
            ExcelButton.Enabled = false;
        }

        private void EnableButtons()
        {
            PreviewButton.Enabled = true;
            PrintButton.Enabled = true;
            PDFButton.Enabled = true;
            ExcelButton.Enabled = true;
        }

        /// <summary>
        /// Prompts for a file after rendering; the buttons are re-enabled whether or not a file was
        /// chosen.
        /// </summary>
        private void PDFButton_Click(object sender, EventArgs e)
        {
            DisableButtons();

            RunReport(false, (s, E) =>
            {
                PDFExport();
                EnableButtons();
            });
        }

        private void HomestayReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        private void comboAirportSearchOption_Enter(object sender, EventArgs e)
        {
            airportSearchChangedByUser = true;
        }

        /// <summary>
        /// Handles changes to both comboStatus and comboPlacementStatus and returns when
        /// comboStatus has no selection. Until the user has entered the airport combo, Current maps
        /// to All, Finishing to AtEnd and Starting to AtStart.
        /// </summary>
        private void comboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboStatus.SelectedIndex == -1) return;
            if(!airportSearchChangedByUser)
            {
                switch((HomestaySearchOption)comboStatus.SelectedValue)
                {
                    case HomestaySearchOption.Current:
                        comboAirportSearchOption.SelectedValue = (short)AirportSearchOption.All;
                        break;
                    case HomestaySearchOption.Finishing:
                        comboAirportSearchOption.SelectedValue = (short)AirportSearchOption.AtEnd;
                        break;
                    case HomestaySearchOption.Starting:
                        comboAirportSearchOption.SelectedValue = (short)AirportSearchOption.AtStart;
                        break;
                }
            }
        }
    }
}
