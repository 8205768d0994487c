/*
 * Collects a week, attendance-box layout, sort, format, filters and signature-line choice, then
 * runs the room roll report on a BackgroundWorker that fills the stored-procedure table, builds a
 * sorted copy of it and draws two attendance-box bitmaps that reach the report as base64
 * parameters. The View button first widens the window into report mode; Print, Excel and PDF run
 * the same report hidden and do their work in the viewer's RenderingComplete handler, which fires
 * after the completion handler calls RefreshReport. Each run replaces the ReportViewer, and the
 * sorted copy in dataTable is what the Excel export later reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Properties;
using StarsConfiguration = SelnoVel.Stars.StarsConfiguration;
using System.Linq;
using System.ComponentModel;
using SelnoVel.Stars.DataSets.RoomRollReportTableAdapters;
using System.Drawing.Drawing2D;
using System.Data.Common;
using System.IO;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.Business;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms {
    partial class RoomRollReportWindow : ActionsWindow {
        private ActionItemsGroup ActionsGroup;
        /// <summary>
        /// Adapter for the report's stored procedure; its select timeout is also set to 0 in the
        /// constructor, which in ADO.NET means no time limit.
        /// </summary>
        private readonly P_ROOM_ROLL_REPORTTableAdapter p_ROOM_ROLL_REPORTTableAdapter = new P_ROOM_ROLL_REPORTTableAdapter().NoTimeout();
        private readonly DataLoadHelper _dataLoadHelper;
        /// <summary>
        /// Feeds the report the filled P_ROOM_ROLL_REPORT table itself, not the sorted copy;
        /// sorting reaches the report only through the SortOption parameter.
        /// </summary>
        private BindingSource p_ROOM_ROLL_REPORTBindingSource;
        /// <summary>
        /// Sorted copy rebuilt by DoSort on every run; it stays null until the first run, and
        /// SetCaptions and ExcelExport dereference it.
        /// </summary>
        private DataTable dataTable;
        /// <summary>
        /// Captions cached at construction so SetCaptions can put them back after a
        /// Monday-to-Friday export has cleared them.
        /// </summary>
        private readonly string _defaultHolSatCaption;
        private readonly string _defaultHolSunCaption;

        public RoomRollReportWindow() {
            InitializeComponent();
            this.NoTimeoutAll();
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();

            // Sets the select command timeout to 0 again, giving the procedure unlimited time.
            p_ROOM_ROLL_REPORTTableAdapter.SetSelectCommandTimeoutForTableAdapter(0);

            _defaultHolSatCaption = roomRollReport.P_ROOM_ROLL_REPORT.HOL_SATColumn.Caption;
            _defaultHolSunCaption = roomRollReport.P_ROOM_ROLL_REPORT.HOL_SUNColumn.Caption;

            // Keeps the starting-label box enabled only while the "Labeled" check box is ticked.
            numericStartingLabel.DataBindings.Add("Enabled", checkLabelBoxes, "Checked");

            p_ROOM_ROLL_REPORTBindingSource = new UIThreadSafeBindingSource(roomRollReport.P_ROOM_ROLL_REPORT, "");

            // Starts the picker on the date that GetMondayForWeek returns for today.
            FromDate.Value = Util.GetMondayForWeek(DateTime.Today);

            // Export actions stay hidden until ShowReportArea switches the window into report
            // mode.
            ActionItemsLayout.Visible = false;

            // Fills the faculty list; the warning call right after it reports the load if TryLoad
            // recorded a failure.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(roomRollReport.CRSE_TYPE), "Faculty List");
            _dataLoadHelper.ShowWarningIfNeeded();

            Globals.Configuration.BindLocationComboBox(comboLocation);
            // DBNull is the value RunReport maps to "no faculty filter".
            comboFaculty.SelectedValue = DBNull.Value;
            comboSession.BindKvpList(Globals.Configuration.GetSessionKVPList());
            // Location label and combo are shown only when the configuration's MultiLocation is
            // true.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboSignatureLineOption.BindKvpList(Util.EnumToList<SignatureLineOptions>(castKeyAsObject: false));
            // Restores the last saved signature choice, stored as an int, by casting it back to
            // the enum.
            comboSignatureLineOption.SelectedValue = (SignatureLineOptions)Settings.Default.RoomRollReportSignatureLineOption;
            var reloadProtector = new StarsConfiguration.ReloadProtector(this);
            reloadProtector.AddControlRange(new Control[] { comboLocation });
        }

        /// <summary>
        /// Switches from the setup panel to a sizable window showing the viewer and the Export
        /// actions; it is one-way, as nothing shown returns to the setup view.
        /// </summary>
        public void ShowReportArea() {
            FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;

            Width = 930;
            Height = 460;
        }

        /// <summary>
        /// Builds the "Export" group whose Excel and PDF items run against the report already shown
        /// in the viewer.
        /// </summary>
        private void InitializeActionItems() {
            this.ActionsGroup = new ActionItemsGroup("Export");
            this.ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            this.ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));
            this.ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;
            this.ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        /// <summary>
        /// Dispatches on the item name; names other than "Excel" and "PDF" are ignored.
        /// </summary>
        private void ActionsGroupAfter_ActionItemClick( object sender, ActionItemClickArgs e ) {
            switch( e.ItemName ) {
                case "Excel":
                    ExcelExport( );
                    break;
                case "PDF":
                    PDFExport( );
                    break;
            }
        }

        private enum ReportFormats
        {
            Landscape,
            Portrait
        }

        /// <summary>
        /// Values 0, 1 and 3 are saved to settings and sent to the report as ints, so changing them
        /// changes what stored settings and the report definition receive.
        /// </summary>
        enum SignatureLineOptions {
            [System.ComponentModel.Description("None")]
            None,
            [System.ComponentModel.Description("Signature")]
            Signature,
            [System.ComponentModel.Description("Signature and Date")]
            SignatureAndDate = 3
        }

        /// <summary>
        /// Must run on the UI thread: it reads every setup control into a ProcedureArguments value
        /// before the worker starts, and it rebuilds the viewer that the worker then sets
        /// parameters on.
        /// </summary>
        private void RunReport( bool UseReportArea, RenderingCompleteEventHandler finishedAction ) {
            Globals.SetStatus( "Gathering Data..." );
            this.Cursor = Cursors.AppStarting;

            var format = radioFormatLandscape.Checked ? ReportFormats.Landscape : ReportFormats.Portrait;

            // The old viewer is disposed and replaced, so RenderingComplete handlers from earlier
            // runs cannot fire again for this run.
            TopSplit.Panel2.Controls.Remove( ReportView );
            ReportView.Dispose( );
            ReportView = new Microsoft.Reporting.WinForms.ReportViewer();

            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            // The data source name must match the dataset name inside the chosen rdlc.
            this.ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("RoomRollReport_P_ROOM_ROLL_REPORT", this.p_ROOM_ROLL_REPORTBindingSource));
            // Picks the rdlc from format and week type; any other week type leaves no report
            // definition set.
            switch (format) {
                case ReportFormats.Landscape:
                    switch (Globals.Configuration.OperatingWeekType) {
                        case OperatingWeekType.MondayToFriday:
                            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Room Roll Report.rdlc";
                            break;
                        case OperatingWeekType.MondayToSunday:
                            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Room Roll Report Sat Sun.rdlc";
                            break;
                    }
                    break;
                case ReportFormats.Portrait:
                    switch (Globals.Configuration.OperatingWeekType) {
                        case OperatingWeekType.MondayToFriday:
                            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Room Roll Report Portrait.rdlc";
                            break;
                        case OperatingWeekType.MondayToSunday:
                            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Room Roll Report Portrait Sat Sun.rdlc";
                            break;
                    }
                    break;
            }
            this.ReportView.Location = new System.Drawing.Point(0, 0);
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowFindControls = true;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new System.Drawing.Size(799, 395);
            this.ReportView.TabIndex = 0;
            this.ReportView.ZoomMode = ZoomMode.PageWidth;
            this.ReportView.ZoomPercent = 100;
            TopSplit.Panel2.Controls.Add( ReportView );

            // finishedAction runs when rendering finishes, which happens after the completion
            // handler calls RefreshReport.
            if( finishedAction != null ) ReportView.RenderingComplete  += finishedAction;
            ShowProcessingAnimation( UseReportArea );
            var reportWorker = new System.ComponentModel.BackgroundWorker();
            reportWorker.DoWork += reportWorker_DoWork;
            // Only the handler for the matching mode is attached, so the right animation is hidden
            // and the right controls re-enabled on failure.
            if( UseReportArea ) reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;
            // Session and location are cast straight to int, so both combos need a selected value;
            // a DBNull faculty becomes a null CRT_NO, and an unticked label box gives a null
            // StartingLabel.
            reportWorker.RunWorkerAsync( new ProcedureArguments {
                Date = Util.GetMondayForWeek( ( ( DateTime )FromDate.Value ).Date ),
                CRT_NO = comboFaculty.SelectedValue is DBNull ? new int?() : ( int )comboFaculty.SelectedValue,
                CheckBoxCount = ( int )numericCheckBoxCount.Value,
                SessionNo = ( int )comboSession.SelectedValue,
                LocationNo = ( int )comboLocation.SelectedValue,
                SortOption = this.radioSortStudentNo.Checked ? SortOptions.StudentNo : SortOptions.LastName,
                Format = format,
                BlankRows = ( int )numericAddBlankRows.Value,
                StartingLabel = checkLabelBoxes.Checked ? ( int )numericStartingLabel.Value : new int?(),
                SignatureLineOption = ( ( SignatureLineOptions? )comboSignatureLineOption.SelectedValue ).GetValueOrDefault(),
            } );

            // The choice is saved only when one is selected, and it is saved as soon as the run
            // starts, whether or not the run succeeds.
            if( comboSignatureLineOption.SelectedValue != null ) {
                Settings.Default.RoomRollReportSignatureLineOption = (int)(SignatureLineOptions)comboSignatureLineOption.SelectedValue;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Snapshot of the setup controls passed to the worker as its argument.
        /// </summary>
        private struct ProcedureArguments
        {
            public int CheckBoxCount;
            public DateTime Date;
            public int? CRT_NO;
            public int SessionNo;
            public int LocationNo;
            public SortOptions SortOption;
            public ReportFormats Format;
            public int BlankRows;
            public int? StartingLabel;
            public SignatureLineOptions SignatureLineOption;
        }

        /// <summary>
        /// Completion for View runs. If the window was closed during the run it only resets the
        /// status, since its controls are gone.
        /// </summary>
        private void reportWorker_RunWorkerCompletedView( object sender, RunWorkerCompletedEventArgs e ) {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation( true );
            // RefreshReport is called even after an error; on success it triggers rendering and
            // then the finishedAction from RunReport.
            ReportView.RefreshReport( );
            this.Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            if( e.Error != null ) {
                // On failure the callback re-enables the Export actions that ViewButton_Click
                // disabled.
                ReportWindowSupport.ReportRunFailed( this, e.Error, () => ActionsGroup.EnableAll( ) );
            }
        }

        /// <summary>
        /// Completion for hidden runs (Print, Excel, PDF); on failure it re-enables the four setup
        /// buttons instead.
        /// </summary>
        private void reportWorker_RunWorkerCompletedNoView( object sender, RunWorkerCompletedEventArgs e ) {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation( false );
            ReportView.RefreshReport( );
            this.Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            if( e.Error != null ) {
                ReportWindowSupport.ReportRunFailed( this, e.Error, () => EnableButtons( ) );
            }
        }

        /// <summary>
        /// Runs on the worker thread: fill, sort, pick box geometry for format and week type, draw
        /// the images, then set all report parameters.
        /// </summary>
        private void reportWorker_DoWork( object sender, DoWorkEventArgs e ) {
            var arguments = (ProcedureArguments)e.Argument;
            // 1. Reload data
            this.p_ROOM_ROLL_REPORTTableAdapter.Fill(this.roomRollReport.P_ROOM_ROLL_REPORT, arguments.Date, arguments.SessionNo, arguments.LocationNo, arguments.CRT_NO);
            DoSort( arguments.SortOption );

            // Defaults used when the format or week type matches no case below.
            int attendanceBoxWidth = 14;
            int attendanceBoxDefaultSpacing = 4;
            int attendanceBoxesPerLine = 5;
            int leftPadding = 0;

            switch (arguments.Format) {
                case ReportFormats.Landscape:
                    switch (Globals.Configuration.OperatingWeekType) {
                        case OperatingWeekType.MondayToFriday:
                            attendanceBoxWidth = 14;
                            attendanceBoxDefaultSpacing = 4;
                            attendanceBoxesPerLine = 5;
                            leftPadding = 2;
                            break;
                        case OperatingWeekType.MondayToSunday:
                            attendanceBoxWidth = 12;
                            attendanceBoxDefaultSpacing = 4;
                            attendanceBoxesPerLine = 5;
                            leftPadding = 2;
                            break;
                    }
                    break;
                case ReportFormats.Portrait:
                    switch (Globals.Configuration.OperatingWeekType) {
                        case OperatingWeekType.MondayToFriday:
                            attendanceBoxWidth = 10;
                            attendanceBoxDefaultSpacing = 3;
                            attendanceBoxesPerLine = 5;
                            leftPadding = 2;
                            break;
                        case OperatingWeekType.MondayToSunday:
                            attendanceBoxWidth = 10;
                            attendanceBoxDefaultSpacing = 3;
                            attendanceBoxesPerLine = 5;
                            leftPadding = 0;
                            break;
                    }
                    break;
            }

            // Normal attendance boxes on a white background.
            byte[] image;
            using (var img = new MemoryStream( ) ) {
                using (var bmp = AttendanceBoxesImage(arguments.CheckBoxCount, arguments.StartingLabel, attendanceBoxWidth, attendanceBoxDefaultSpacing, attendanceBoxesPerLine, leftPadding)) {
                    bmp.Save( img, System.Drawing.Imaging.ImageFormat.Bmp );
                    image = img.ToArray( );
                }
            }

            // The same layout on dark gray, passed as the holiday image.
            byte[] holidaysImage;
            using (var img = new MemoryStream())
            using (var bmp = AttendanceBoxesImage(arguments.CheckBoxCount, arguments.StartingLabel, attendanceBoxWidth, attendanceBoxDefaultSpacing, attendanceBoxesPerLine, leftPadding, Color.DarkGray)) {
                bmp.Save(img, System.Drawing.Imaging.ImageFormat.Bmp);
                holidaysImage = img.ToArray();
            }

            // Each parameter is a string; images go as base64, and the session name is looked up
            // in ClassSessions by the chosen session number.
            this.ReportView.LocalReport.SetParameters(new[] {
                new ReportParameter("WeekStartMonday", arguments.Date.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                new ReportParameter("SessionName", Globals.Configuration.ClassSessions[arguments.SessionNo]),
                new ReportParameter("CheckBoxCount", arguments.CheckBoxCount.ToString()),
                new ReportParameter("SortOption", ((int)arguments.SortOption).ToString()),
                new ReportParameter("BlankRows", arguments.BlankRows.ToString()),
                new ReportParameter("AttendanceBoxesImage", Convert.ToBase64String( image )),
                new ReportParameter("AttendanceBoxesImageHoliday", Convert.ToBase64String( holidaysImage )),
                new ReportParameter("SignatureLineOption", ((int)arguments.SignatureLineOption).ToString())
            });
        }

        /// <summary>
        /// Replaces dataTable with a new copy of the filled rows in the chosen order. Student
        /// numbers sort as text, so "100" comes before "20".
        /// </summary>
        private void DoSort(SortOptions sortOption) {
            dataTable = new RoomRollReport.P_ROOM_ROLL_REPORTDataTable();
            switch (sortOption) {
                case SortOptions.LastName:
                    roomRollReport.P_ROOM_ROLL_REPORT.OrderBy(x => x.LNAME).ThenBy(x => x.FNAME).CopyToDataTable(dataTable, LoadOption.OverwriteChanges);
                    break;
                case SortOptions.StudentNo:
                    roomRollReport.P_ROOM_ROLL_REPORT.OrderBy(x => x.STUD_NO_TEXT).CopyToDataTable(dataTable, LoadOption.OverwriteChanges);
                    break;
            }
        }

        /// <summary>
        /// The int values are sent as the SortOption report parameter.
        /// </summary>
        private enum SortOptions
        {
            StudentNo = 1,
            LastName = 2
        }

        private void ShowProcessingAnimation(bool UseReportArea) {
            if( UseReportArea ) processingAnimation.Visible = true;
            else processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Centers the report-area label both ways in Panel2; the setup-panel label is centered
        /// only horizontally, using processingAnimation's width.
        /// </summary>
        private void CenterProcessingAnimation() {
            processingAnimation.Location = new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimation.Width / 2;
        }

        private void HideProcessingAnimation(bool UseReportArea) {
            if( UseReportArea ) processingAnimation.Visible = false;
            else processingAnimationNoView.Visible = false;
        }

        private void RoomRollReportWindow_Resize( object sender, EventArgs e ) {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Disables the Export actions before the run; they come back when rendering completes, or
        /// through the failure callback.
        /// </summary>
        private void ViewButton_Click( object sender, EventArgs e ) {
            ActionsGroup.DisableAll();
            ShowReportArea();
            RunReport( true, ( s, E ) => {
                ActionsGroup.EnableAll( );
            } );
        }

        /// <summary>
        /// SetCaptions runs first on the UI thread; the worker then exports the sorted copy,
        /// forwarding workbook progress to the progress bar.
        /// </summary>
        protected void ExcelExport() {
            SetCaptions();
            var excelWorker = new System.ComponentModel.BackgroundWorker();
            excelWorker.DoWork += delegate {
                using( var e = ExcelDocument.NewWorkbook( 1 ) ) {
                    // Progress goes through the worker's ReportProgress, so the bar is updated
                    // from the worker's progress events rather than from the export thread.
                    e.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress( eventArgs.ProgressPercentage );
                    ClassInformationStore.FillClassListColumns(dataTable);
                    e.ExportData( dataTable );
                    e.ShowDocument( );
                }
            };

            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;
            // Hides the progress panel and detaches the worker from the bar, showing any export
            // error in a message box.
            excelWorker.RunWorkerCompleted += delegate(object s, RunWorkerCompletedEventArgs e) {
                progressPanel.Visible = false;
                excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

            this.progressPanel.Visible = true;
            excelWorker.RunWorkerAsync( );
        }

        /// <summary>
        /// Monday-to-Friday clears the Saturday and Sunday holiday captions on dataTable;
        /// Monday-to-Sunday restores the cached ones; any other week type throws.
        /// </summary>
        private void SetCaptions() {
            switch (Globals.Configuration.OperatingWeekType) {
                case OperatingWeekType.MondayToFriday:
                    dataTable.Columns["HOL_SAT"].Caption = null;
                    dataTable.Columns["HOL_SUN"].Caption = null;
                    break;
                case OperatingWeekType.MondayToSunday:
                    dataTable.Columns["HOL_SAT"].Caption = _defaultHolSatCaption;
                    dataTable.Columns["HOL_SUN"].Caption = _defaultHolSunCaption;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Exports whatever the current viewer's LocalReport holds; a cancelled dialog leaves
        /// FileName empty, and then nothing is written.
        /// </summary>
        protected void PDFExport() {
            var dlg = new System.Windows.Forms.SaveFileDialog() {
                Filter = @"Acrobat (PDF) File|*.pdf",
                Title = @"Save As",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                OverwritePrompt = true
            };
            dlg.ShowDialog();
            if( dlg.FileName != string.Empty ) FileExporter.PDFExport(ReportView.LocalReport, dlg.FileName, true);
        }

        /// <summary>
        /// Prints from the hidden run once rendering completes, then re-enables the buttons.
        /// </summary>
        private void PrintButton_Click( object sender, EventArgs e ) {
            DisableButtons();
            RunReport( false, ( s, E ) => {
                ReportView.PrintDialog( );
                EnableButtons();
            } );
        }

        /// <summary>
        /// EnableButtons runs right after ExcelExport starts its worker, so the buttons come back
        /// while the export is still in progress.
        /// </summary>
        private void ExcelButton_Click( object sender, EventArgs e ) {
            DisableButtons();
            RunReport( false, ( s, E ) => {
                ExcelExport( );
                EnableButtons();
            } );
        }

        private void DisableButtons() {
            PreviewButton.Enabled = false;
            PrintButton.Enabled = false;
            PDFButton.Enabled = false;
            ExcelButton.Enabled = false;
        }

        private void EnableButtons()  {
            PreviewButton.Enabled = true;
            PrintButton.Enabled = true;
            PDFButton.Enabled = true;
            ExcelButton.Enabled = true;
        }
        
        /// <summary>
        /// The save dialog opens from the RenderingComplete handler, after the hidden run has
        /// rendered.
        /// </summary>
        private void PDFButton_Click( object sender, EventArgs e ) {
            DisableButtons();
            RunReport( false, ( s, E ) => {
                PDFExport( );
                EnableButtons();
            } );
        }

        private void RoomRollReportWindow_Shown( object sender, EventArgs e ) {
            CenterProcessingAnimation();
        }

        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e) {
            if( comboLocation.SelectedIndex == -1 ) return; //no idea when or why this happens but it does. since this function does no always end with 
                                                            // "comboFaculty.SelectedValue = originalSelection;" it has the capacity to set everything to null.
            var originalSelection = comboFaculty.SelectedValue;
            // Shows faculties of the chosen location plus those with no location; for location 3
            // the filter is "LOCATION_NO = 3 OR LOCATION_NO IS NULL", and DBNull clears the
            // filter.
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? "" : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
            // Reapplies the earlier faculty choice, because filtering can change the selection.
            comboFaculty.SelectedValue = originalSelection;
            if( comboFaculty.SelectedIndex == -1 ) comboFaculty.SelectedValue = DBNull.Value;//if item no longer exists, set to none.
        }

        private static Bitmap AttendanceBoxesImage( int numBoxes, int? LabelStartingNumber, int AttendanceBoxSize, int AttendanceBoxSpacing, int AttendanceBoxesPerLine, int LeftPadding, Color? backgroundColor = null ) {
            int lines = ( numBoxes + ( AttendanceBoxesPerLine - 1 ) ) / AttendanceBoxesPerLine; // ' ceiling( num / per )
            int lineHeight = ( AttendanceBoxSize + ( 2 * AttendanceBoxSpacing ) );
            int lineWidth = ( AttendanceBoxesPerLine * AttendanceBoxSize ) + ( ( AttendanceBoxesPerLine + 1 ) * AttendanceBoxSpacing ) + LeftPadding;
            float lineCenter = lineWidth / 2.0f;
            int imageHeight = lineHeight * lines;
            // With 0 boxes there are 0 lines, and a zero height is raised to 1 so the Bitmap can
            // still be created.
            if( imageHeight == 0 ) imageHeight = 1;
            if( lineWidth == 0 ) lineWidth = 1;

            int? currentLabel = LabelStartingNumber;

            var bitmap = new Bitmap( lineWidth, imageHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb );
            var attribsSize = 9.0f;
            var attribsFont = new Font("Tahoma", attribsSize);

            using( Graphics g = Graphics.FromImage( bitmap ) ) {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear( backgroundColor ?? Color.White);
                for( int i = 0; i < lines; i++ ) {
                    // The last line takes the remainder; a remainder of 0 (e.g. 10 boxes at 5 per
                    // line) means that line is full.
                    int boxesInThisLine = ( i == lines - 1 ) ? ( numBoxes % AttendanceBoxesPerLine ) : AttendanceBoxesPerLine;
                    if( boxesInThisLine == 0 ) boxesInThisLine = AttendanceBoxesPerLine;
                    int thisLineWidth = ( boxesInThisLine * AttendanceBoxSize ) + ( ( boxesInThisLine + 1 ) * AttendanceBoxSpacing ) + LeftPadding;
                    int thislineOffset = ( int )Math.Round(lineCenter - ( thisLineWidth / 2.0f ));
                    int vertLineOffset = lineHeight * i;
                    int boxY = vertLineOffset + AttendanceBoxSpacing;
                    for( int j = 0; j < boxesInThisLine; j++ ) {
                        int boxX = AttendanceBoxSpacing + ( AttendanceBoxSpacing + AttendanceBoxSize ) * j + thislineOffset + LeftPadding;
                        g.DrawRectangle( Pens.Black, boxX, boxY, AttendanceBoxSize, AttendanceBoxSize );
                        // Labels count up from the starting number across all lines, one per box.
                        if( currentLabel != null ) {
                            var currentString = currentLabel.Value.ToString();
                            var boxRectangle = new RectangleF( boxX + 1.5f, boxY + 1.5f, AttendanceBoxSize - 3.0f, AttendanceBoxSize - 3.0f );
                            var size = g.RealMeasureString( currentString, attribsFont, StringFormat.GenericTypographic );
                            // Shrinks the font in 0.05-point steps until the number fits the box
                            // inset by 1.5 pixels per side, stopping at 2 points; the smaller size
                            // carries over to every later box.
                            while ( attribsSize > 2.0F && ( size.Width > boxRectangle.Width || size.Height > boxRectangle.Height ) ) {
                                attribsSize -= 0.05F;
                                attribsFont.Dispose();
                                attribsFont = new Font("Tahoma", attribsSize);
                                size = g.RealMeasureString( currentString, attribsFont, StringFormat.GenericTypographic );
                            }
                            g.DrawString( currentString, attribsFont, Brushes.DarkGray, boxRectangle.X + boxRectangle.Width / 2.0f - size.Width / 2.0f, boxRectangle.Y + boxRectangle.Height / 2.0f - size.Height / 2.0f );
                            currentLabel = currentLabel == null ? new int?() : currentLabel + 1;
                        }
                    }
                }
            }
            // Disposes the last font, which may be one of the shrunken replacements.
            attribsFont.Dispose();
            return bitmap;
        }
    }
}
