/*
 * Gathers student survey answers for a date range, a country and a set of survey types, then shows
 * them in an RDLC report, prints them, saves them as PDF, or pivots them into an Excel sheet.
 * RunReport builds a fresh report viewer, records the sort choice and hands a snapshot of the
 * filter controls to a BackgroundWorker. reportWorker_DoWork fills the shared surveyReport table
 * and sets the report parameters. The completion handlers then refresh the viewer, and its
 * RenderingComplete event runs the caller's follow-up action. PivotData reads that same table and
 * the sortOption field last set by RunReport, so Excel export relies on a report run having filled
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.Utilities;
using Microsoft.Reporting.WinForms;
using System.Data;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
    partial class SurveyReportWindow : ActionsWindow
    {
        /// <summary>
        /// Export group holding the Excel and PDF items, placed in ActionItemsLayout;
        /// ViewButton_Click disables it and a finished render or a failed run re-enables it.
        /// </summary>
        private ActionItemsGroup ActionsGroup;

        /// <summary>
        /// RunReport reads the entries marked Selected from this wrapper to build the list of
        /// SURVEY_TYPE_ID values.
        /// </summary>
        private CheckedComboBoxListSelectionWrapper<StarsConfiguration.DataAbstraction.SurveyInfo> selectedSurveysWrapper;

        /// <summary>
        /// Set by RunReport from the radio buttons; it is sent to the report as an integer
        /// parameter and read again by PivotData to order the Excel rows.
        /// </summary>
        private SortOptions sortOption;

        /// <summary>
        /// Created once in the constructor over P_LIST_STUDENT_SURVEY_DATA and attached to every
        /// new ReportViewer that RunReport builds.
        /// </summary>
        private BindingSource p_LIST_STUDENT_SURVEY_DATABindingSource;
        private SelnoVel.Stars.DataSets.SurveyReport surveyReport;

        public SurveyReportWindow()
        {
            // InitializeComponent must run first: InitializeActionItems adds to ActionItemsLayout,
            // and the next statement needs the surveyReport dataset it creates.
            InitializeComponent();
            InitializeActionItems();

            p_LIST_STUDENT_SURVEY_DATABindingSource = new UIThreadSafeBindingSource(surveyReport.P_LIST_STUDENT_SURVEY_DATA, "");

            // Both pickers start at today, and the clamping handlers are attached only afterwards,
            // so these first assignments do not trigger them.
            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;
            FromDate.ValueChanged += this.FromDate_ValueChanged;
            ToDate.ValueChanged += this.ToDate_ValueChanged;
            ActionItemsLayout.Visible = false; //do this before binding comboboxes

            // RunReport turns a DBNull SelectedValue from this combo into a null COUNTRY_NO, which
            // leaves the country unfiltered.
            Globals.Configuration.BindCountryComboBox(comboCountry, true, "(All)");
            selectedSurveysWrapper = Globals.Configuration.BindSurveyTypeCheckedComboBox(comboSurveyTypes, "(All)");
            StarsConfiguration.ReloadProtector reloadProtector = new StarsConfiguration.ReloadProtector(this);
            reloadProtector.AddControlRange(comboCountry);
        }

        /// <summary>
        /// Switches from the setup layout to the report layout: hides the setup panel, shows the
        /// Export group, expands Panel2 where ReportView lives and makes the window resizable at
        /// 930 by 460.
        /// </summary>
        public void ShowReportArea()
        {
            FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;
            this.Width = 930;
            this.Height = 460;
        }

        /// <summary>
        /// The click handler matches the item names "Excel" and "PDF" as strings, so the items
        /// added here must report those names.
        /// </summary>
        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Export");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));
            ActionsGroup.ActionItemClick += this.ActionsGroupAfter_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // Any item name other than the two below is ignored.
            switch (e.ItemName)
            {
                case "Excel":
                    ExcelExport();
                    break;
                case "PDF":
                    PDFExport();
                    break;
            }
        }

        /// <summary>
        /// Keeps FromDate no later than ToDate. For example, with From on the 10th, moving To to
        /// the 5th pulls From to the 5th. That change raises FromDate_ValueChanged, whose own check
        /// then finds nothing to fix, so the two handlers do not loop.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (FromDate.Value > ToDate.Value)
                FromDate.Value = ToDate.Value;
        }

        /// <summary>
        /// Mirror of ToDate_ValueChanged: moving From past To pushes To forward to the same date.
        /// </summary>
        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value < FromDate.Value)
                ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// UseReportArea chooses which animation is shown and which completion handler runs.
        /// finishedAction is attached to the new viewer's RenderingComplete, so it fires only after
        /// RefreshReport has rendered the report.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            this.Cursor = Cursors.AppStarting;
            // The viewer is rebuilt on every run, so RenderingComplete carries only this run's
            // finishedAction. The rebuild also replaces the data source and embedded report set in
            // the designer with the survey ones.
            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();
            ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            // The data source name must match the dataset name inside Survey Report.rdlc, or the
            // report cannot bind to the rows.
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("SurveyReport_P_LIST_STUDENT_SURVEY_DATA", p_LIST_STUDENT_SURVEY_DATABindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Survey Report.rdlc";
            ReportView.Location = new System.Drawing.Point(0, 0);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = true;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new System.Drawing.Size(799, 395);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            ReportView.ZoomPercent = 100;
            TopSplit.Panel2.Controls.Add(ReportView);
            ReportView.RenderingComplete += finishedAction;
            ShowProcessingAnimation(UseReportArea);

            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += this.reportWorker_DoWork;
            if (UseReportArea)
            {
                reportWorker.RunWorkerCompleted += this.reportWorker_RunWorkerCompletedView;
            }
            else
            {
                reportWorker.RunWorkerCompleted += this.reportWorker_RunWorkerCompletedNoView;
            }
            // The three radio buttons share one group box. If none is checked, this throws before
            // the worker starts.
            if (radioSortLastName.Checked)
            {
                sortOption = SortOptions.LastName;
            }
            else if (radioSortStudentNo.Checked)
            {
                sortOption = SortOptions.StudentNo;
            }
            else if (radioSortSurveyDate.Checked)
            {
                sortOption = SortOptions.SurveyDate;
            }
            else
            {
                throw new InvalidOperationException("Sort option not selected");
            }

            // The filters are copied on the UI thread because DoWork runs on a worker thread and
            // reads only this struct. Dates are cut to midnight, and the survey ids are copied by
            // ToList, so later clicks in the combo do not change a run in progress. An empty list
            // means every survey type.
            reportWorker.RunWorkerAsync(new ProcedureArguments()
            {
                COUNTRY_NO = comboCountry.SelectedValue is DBNull ? default(int?) : (int)comboCountry.SelectedValue,
                FromDate = FromDate.Value.Date,
                ToDate = ToDate.Value.Date,
                selectedSurveys = selectedSurveysWrapper.Where(x => x.Selected).Select(x => x.Item.SURVEY_TYPE_ID).ToList(),
                sortOption = sortOption,
                ShowDetails = checkShowDetails.Checked
            });
        }

        /// <summary>
        /// Snapshot of the filter controls, passed to reportWorker_DoWork through
        /// DoWorkEventArgs.Argument.
        /// </summary>
        private struct ProcedureArguments
        {
            public int? COUNTRY_NO;
            public DateTime FromDate;
            public DateTime ToDate;
            public IEnumerable<int> selectedSurveys;
            public SortOptions sortOption;
            public bool ShowDetails;
        }

        /// <summary>
        /// Completion for the View path. If the window was closed during the run, only the status
        /// is reset. Otherwise RefreshReport triggers rendering, which fires finishedAction. On
        /// error, ReportRunFailed is given a callback that re-enables the Export group.
        /// </summary>
        void reportWorker_RunWorkerCompletedView(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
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
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }

        /// <summary>
        /// Completion for the Print, PDF and Excel buttons. It matches the View path except for the
        /// animation it hides and the callback it passes on error, which re-enables the setup
        /// buttons.
        /// </summary>
        void reportWorker_RunWorkerCompletedNoView(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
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
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

        /// <summary>
        /// Runs on the worker thread. It clears the table, fills it from the database, then sets
        /// the report parameters on the viewer that RunReport built.
        /// </summary>
        void reportWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ProcedureArguments raw_args = (ProcedureArguments)e.Argument;

            surveyReport.P_LIST_STUDENT_SURVEY_DATA.Clear();
            // ClearBeforeFill is false so that repeated Fill calls append rather than replace. For
            // example, ids [4, 7] run two fills and the table ends up with the rows of both survey
            // types.
            using (var alt = ExtendedTableAdapter.NoTimeout(new SelnoVel.Stars.DataSets.SurveyReportTableAdapters.P_LIST_STUDENT_SURVEY_DATATableAdapter(){ ClearBeforeFill = false }))
            {
                // A timeout of 0 is passed; for ADO.NET command timeouts, 0 means waiting without
                // limit.
                ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(alt, 0);
                if (raw_args.selectedSurveys == null || !raw_args.selectedSurveys.Any())
                {
                    //This gets all surveys
                    alt.Fill(surveyReport.P_LIST_STUDENT_SURVEY_DATA, raw_args.FromDate, raw_args.ToDate, raw_args.COUNTRY_NO, default(int?));
                }
                else
                {
                    //This merges each selected survey into the table.
                    foreach (int surveyId in raw_args.selectedSurveys)
                        alt.Fill(surveyReport.P_LIST_STUDENT_SURVEY_DATA, raw_args.FromDate, raw_args.ToDate, raw_args.COUNTRY_NO, surveyId);
                }
            }
            // PivotData groups rows by FieldGrouping, so this runs after every Fill call has
            // finished.
            surveyReport.P_LIST_STUDENT_SURVEY_DATA.DoFieldGrouping();

            // "True" when no id or two or more ids are selected. For example, [4, 7] gives "True" and [4]
            // gives "False".
            var multipleSurveys = (raw_args.selectedSurveys == null || !raw_args.selectedSurveys.Any() || raw_args.selectedSurveys.Skip(1).Any()).ToString();
            // Parameter names must match those declared in the rdlc. Dates are formatted in the
            // current culture, SortOption is sent as 1, 2 or 3, and ShowDetails as "True" or
            // "False".
            ReportView.LocalReport.SetParameters(new[] {
                new Microsoft.Reporting.WinForms.ReportParameter("FromDate", raw_args.FromDate.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                new Microsoft.Reporting.WinForms.ReportParameter("ToDate", raw_args.ToDate.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                new Microsoft.Reporting.WinForms.ReportParameter("MultipleSurveyTypes", multipleSurveys),
                new Microsoft.Reporting.WinForms.ReportParameter("SortOption", ((int)raw_args.sortOption).ToString()),
                new Microsoft.Reporting.WinForms.ReportParameter("ShowDetails", raw_args.ShowDetails.ToString())
                });
        }

        /// <summary>
        /// processingAnimation sits over the report area, and processingAnimationNoView sits on the
        /// setup panel beside the buttons.
        /// </summary>
        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Centres the report-area label on both axes; for example, a Panel2 856 wide and a label
        /// 300 wide gives a left of 278. The setup-panel label is centred only horizontally and
        /// keeps its designer top.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimationNoView.Width / 2;
        }


        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        /// <summary>
        /// Resizing moves the panels, so both labels are recentred; Shown does the same once the
        /// first layout is known.
        /// </summary>
        private void SurveyReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Shows the report on screen. The Export group stays disabled until the render completes.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();
            ShowReportArea();
            RunReport(true, delegate (object s, RenderingCompleteEventArgs E)
            {
                ActionsGroup.EnableAll();
            });
        }

        /// <summary>
        /// Builds the pivot table and exports it on a BackgroundWorker. Progress from the Excel
        /// document is relayed through ReportProgress to excelProgress1, which needs
        /// WorkerReportsProgress set before RunWorkerAsync. The completion handler hides the
        /// progress panel, detaches the worker and shows any error in a message box.
        /// </summary>
        protected void ExcelExport()
        {
            var excelWorker = new System.ComponentModel.BackgroundWorker();
            excelWorker.DoWork += delegate (object s, System.ComponentModel.DoWorkEventArgs e)
            {
                using (var data = this.PivotData())
                {
                    using (ExcelDocument excelDoc = ExcelDocument.NewWorkbook(1))
                    {
                        excelDoc.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                        excelDoc.ExportData(data);
                        excelDoc.ShowDocument();
                    }
                }
            };
            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;
            excelWorker.RunWorkerCompleted += delegate (object s, System.ComponentModel.RunWorkerCompletedEventArgs e)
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
        /// Turns the one-row-per-answer table into one row per STUDENT_SURVEY_ID. It starts with
        /// twenty fixed columns, then adds a Code and a Desc column for each survey-group field and
        /// one column for each text field. For example, a survey with a group field "Level" and a
        /// text field "Notes" becomes one row filled in "Level Code", "Level Desc" and "Notes".
        /// </summary>
        private DataTable PivotData()
        {
            DataTable table = new DataTable();
            var columnSurveyDate = new DataColumn("SURVEY_DATE", typeof(DateTime)) { Caption = "Survey Date" };
            var columnSurveyType = new DataColumn("SURVEY_TYPE_DESCRIPTION", typeof(string)) { Caption = "Survey Type" };
            var columnStudNo = new DataColumn("STUD_NO", typeof(string)) { Caption = "Student No" };
            var columnFirstName = new DataColumn("FNAME", typeof(string)) { Caption = "First Name" };
            var columnMiddleName = new DataColumn("MNAME", typeof(string)) { Caption = "Middle Name" };
            var columnLastName = new DataColumn("LNAME", typeof(string)) { Caption = "Last Name" };
            var columnGender = new DataColumn("GENDER", typeof(string)) { Caption = "Gender" };
            var columnDOB = new DataColumn("DOB", typeof(DateTime)) { Caption = "DOB" };
            var columnCountry = new DataColumn("COUNTRY_NAME", typeof(string)) { Caption = "Country" };
            var columnComments = new DataColumn("COMMENTS", typeof(string)) { Caption = "Comments" };
            var column1 = new DataColumn("CUSTOM_1", typeof(string)) { Caption = "$STUDENT_1$" };
            var column2 = new DataColumn("CUSTOM_2", typeof(string)) { Caption = "$STUDENT_2$" };
            var column3 = new DataColumn("CUSTOM_3", typeof(string)) { Caption = "$STUDENT_3$" };
            var column4 = new DataColumn("CUSTOM_4", typeof(string)) { Caption = "$STUDENT_4$" };
            var column5 = new DataColumn("CUSTOM_5", typeof(string)) { Caption = "$STUDENT_5$" };
            var column6 = new DataColumn("CUSTOM_6", typeof(string)) { Caption = "$STUDENT_6$" };
            var column7 = new DataColumn("CUSTOM_7", typeof(string)) { Caption = "$STUDENT_7$" };
            var column8 = new DataColumn("CUSTOM_8", typeof(string)) { Caption = "$STUDENT_8$" };
            var column9 = new DataColumn("CUSTOM_9", typeof(string)) { Caption = "$STUDENT_9$" };
            var column10 = new DataColumn("CUSTOM_10", typeof(string)) { Caption = "$STUDENT_10$" };
            table.Columns.AddRange(new DataColumn[] { columnSurveyDate, columnSurveyType, columnStudNo, columnFirstName, columnMiddleName, columnLastName, columnGender, columnDOB, columnCountry, columnComments, column1, column2, column3, column4, column5, column6, column7, column8, column9, column10 });

            // One entry per FieldGrouping, named and typed from its first row and ordered by key;
            // that order sets the order of the added columns.
            var columnInfo = surveyReport.P_LIST_STUDENT_SURVEY_DATA
                .GroupBy(data => data.FieldGrouping)
                .OrderBy(g => g.Key)
                .Select(g => new { g, firstRow = g.First() })
                .Select(a => new { FieldName = a.firstRow.FIELD_NAME, FieldType = (SurveyFieldType)a.firstRow.FIELD_TYPE, FieldGrouping = a.g.Key })
                .ToList();

            // These columns are created without names, so the DataTable gives them default names
            // when they are added. Only their captions carry the field names, and the code reaches
            // them by object reference.
            var surveyGroupColumns = columnInfo.Where(x => x.FieldType == SurveyFieldType.SurveyGroup).Select(fields =>
                {
                    int fieldgroup = fields.FieldGrouping;
                    DataColumn fieldCode = new DataColumn { DataType = typeof(string), Caption = fields.FieldName + " Code" };
                    DataColumn fieldDesc = new DataColumn { DataType = typeof(string), Caption = fields.FieldName + " Desc" };
                    return new { FieldGrouping = fieldgroup, CodeColumn = fieldCode, DescColumn = fieldDesc };
                })
                .ToList();

            var textColumns = columnInfo.Where(x => x.FieldType == SurveyFieldType.TextField)
                .Select(fields =>
                {
                    int fieldgroup = fields.FieldGrouping;
                    DataColumn column = new DataColumn { DataType = typeof(string), Caption = fields.FieldName };
                    return new { FieldGrouping = fieldgroup, Column = column };
                })
                .ToList();

            table.Columns.AddRange(surveyGroupColumns.SelectMany(x => new DataColumn[] { x.CodeColumn, x.DescColumn }).ToArray());
            table.Columns.AddRange(textColumns.Select(x => x.Column).ToArray());

            // Keys come from a GroupBy, so they are unique and ToDictionary cannot meet a
            // duplicate.
            var surveyGroupColumnsMap = surveyGroupColumns.ToDictionary(x => x.FieldGrouping, x => new {CodeColumn = x.CodeColumn, DescColumn = x.DescColumn} );
            var textColumnsMap = textColumns.ToDictionary(x => x.FieldGrouping, x => x.Column);

            // Student and survey details are the same across a group's rows, so they are taken
            // from its first row.
            var query =
                from data in surveyReport.P_LIST_STUDENT_SURVEY_DATA
                group data by data.STUDENT_SURVEY_ID into g
                let firstRow = g.First()
                select new
                {
                    DataGrouping = g,
                    STUD_NO_TEXT = firstRow.STUD_NO_TEXT,
                    SURVEY_DATE = firstRow.SURVEY_DATE,
                    SURVEY_TYPE_DESCRIPTION = firstRow.SURVEY_TYPE_DESCRIPTION,
                    SURVEY_COMMENTS = firstRow.SURVEY_COMMENTS,
                    FNAME = firstRow.FNAME,
                    MNAME = firstRow.MNAME,
                    LNAME = firstRow.LNAME,
                    GENDER = firstRow.GENDER,
                    DOB = firstRow.DOB,
                    COUNTRY_NAME = firstRow.COUNTRY_NAME,
                    CUSTOM_1 = firstRow.CUSTOM_1,
                    CUSTOM_2 = firstRow.CUSTOM_2,
                    CUSTOM_3 = firstRow.CUSTOM_3,
                    CUSTOM_4 = firstRow.CUSTOM_4,
                    CUSTOM_5 = firstRow.CUSTOM_5,
                    CUSTOM_6 = firstRow.CUSTOM_6,
                    CUSTOM_7 = firstRow.CUSTOM_7,
                    CUSTOM_8 = firstRow.CUSTOM_8,
                    CUSTOM_9 = firstRow.CUSTOM_9,
                    CUSTOM_10 = firstRow.CUSTOM_10
                };

            var dataRows = query.ToList();
            // LastName breaks ties on FNAME. The other two options compare a single key, so rows
            // with equal keys have no defined order.
            switch (sortOption)
            {
                case SortOptions.LastName:
                    dataRows.Sort((a, b) =>
                    {
                        int compare = a.LNAME.CompareTo(b.LNAME);
                        return compare == 0 ? a.FNAME.CompareTo(b.FNAME) : compare;
                    });
                    break;
                case SortOptions.SurveyDate:
                    dataRows.Sort((a, b) => a.SURVEY_DATE.CompareTo(b.SURVEY_DATE));
                    break;
                case SortOptions.StudentNo:
                    dataRows.Sort((a, b) => a.STUD_NO_TEXT.CompareTo(b.STUD_NO_TEXT));
                    break;
            }

            // Suspends notifications, index upkeep and constraint checks while the rows are added;
            // EndLoadData restores them.
            table.BeginLoadData();

            foreach (var data in dataRows)
            {
                DataRow row = table.NewRow();
                row.SetField(columnSurveyDate, data.SURVEY_DATE);
                row.SetField(columnSurveyType, data.SURVEY_TYPE_DESCRIPTION);
                row.SetField(columnStudNo, data.STUD_NO_TEXT);
                row.SetField(columnFirstName, data.FNAME);
                row.SetField(columnMiddleName, data.MNAME);
                row.SetField(columnLastName, data.LNAME);
                row.SetField(columnGender, data.GENDER);
                row.SetField(columnDOB, data.DOB);
                row.SetField(columnCountry, data.COUNTRY_NAME);
                row.SetField(columnComments, data.SURVEY_COMMENTS);
                row.SetField(column1, data.CUSTOM_1);
                row.SetField(column2, data.CUSTOM_2);
                row.SetField(column3, data.CUSTOM_3);
                row.SetField(column4, data.CUSTOM_4);
                row.SetField(column5, data.CUSTOM_5);
                row.SetField(column6, data.CUSTOM_6);
                row.SetField(column7, data.CUSTOM_7);
                row.SetField(column8, data.CUSTOM_8);
                row.SetField(column9, data.CUSTOM_9);
                row.SetField(column10, data.CUSTOM_10);

                // Each answer row fills one dynamic cell of this student's row. Field types other
                // than SurveyGroup and TextField are skipped.
                foreach (var field in data.DataGrouping)
                {
                    switch ((SurveyFieldType)field.FIELD_TYPE)
                    {
                        case SurveyFieldType.SurveyGroup:
                            var columns = surveyGroupColumnsMap[field.FieldGrouping];
                            row.SetField(columns.CodeColumn, field.GROUP_VAL_CODE);
                            row.SetField(columns.DescColumn, field.GROUP_VAL_DESCRIPTION);
                            break;
                        case SurveyFieldType.TextField:
                            var column = textColumnsMap[field.FieldGrouping];
                            row.SetField(column, field.FILLIN_TEXT);
                            break;
                    }
                }
                table.Rows.Add(row);
            }
            table.EndLoadData();
            return table;
        }

        /// <summary>
        /// Saves the current LocalReport as PDF. If the dialog is cancelled, FileName stays empty
        /// and nothing is written.
        /// </summary>
        protected void PDFExport()
        {
            SaveFileDialog fileSelector = new System.Windows.Forms.SaveFileDialog();
            fileSelector.Filter = "Acrobat (PDF) File|*.pdf";
            fileSelector.Title = "Save As";
            fileSelector.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            fileSelector.OverwritePrompt = true;
            fileSelector.ShowDialog();
            if (fileSelector.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, fileSelector.FileName, true);
        }

        /// <summary>
        /// Runs the report without showing it, opens the print dialog once rendering completes,
        /// then re-enables the buttons.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, delegate (object s, RenderingCompleteEventArgs E)
            {
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        /// <summary>
        /// The report run refills the table that ExcelExport pivots. EnableButtons runs as soon as
        /// the export worker has started, not when it finishes.
        /// </summary>
        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, delegate (object s, RenderingCompleteEventArgs E)
            {
                ExcelExport();
                EnableButtons();
            });
        }

        /// <summary>
        /// The four setup buttons are switched together so that no second run can start while one
        /// is in progress.
        /// </summary>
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
        /// Runs the report without showing it so that LocalReport is rendered before PDFExport
        /// saves it.
        /// </summary>
        private void PDFButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, delegate (object s, RenderingCompleteEventArgs E)
            {
                PDFExport();
                EnableButtons();
            });
        }

        private void SurveyReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// The numeric values are sent to the report as the SortOption parameter. The designer
        /// checks Date by default, which maps to 1.
        /// </summary>
        private enum SortOptions
        {
            SurveyDate = 1,
            StudentNo = 2,
            LastName = 3
        }
    }
}
