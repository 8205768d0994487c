/*
 * Holds the bed availability window's helpers and layout: the report-mode lookup from the radio
 * buttons, a trace log in the temp folder, form teardown, the designer-built controls, and two
 * small data holders. InitializeTracing opens the log writer, Trace adds timestamped lines to it
 * and to Debug output, and CloseTracing, run from OnFormClosed, ends it. InitializeComponent
 * places the date, language and location filters, the report-type radios and the action buttons on
 * SetupPanel, and wires the buttons' click handlers. It starts with TopSplit's second panel, which
 * holds the scrolling gantt area, collapsed.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Report Window for displaying Bed Availability with Tour Groups
    /// Shows beds (rows) vs dates (columns) with color-coded enrollment status
    /// </summary>
    partial class BedAvailabilityReportWindow : ActionsWindow
    {
        #region PDFExport

        protected void PDFExport()
        {
            MessageBox.Show("PDF export will be implemented using chart bitmap rendering.",
                           "Coming Soon", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Gets the selected report mode based on radio button selection
        /// </summary>
        private ReportMode GetReportMode()
        {
            // Gantt is the fallback whenever neither of the other two radios is checked, and
            // radioGantt is also the one checked at start.
            if (radioSummary.Checked)
                return ReportMode.Summary;
            else if (radioTourGroups.Checked)
                return ReportMode.TourGroups;
            else
                return ReportMode.Gantt;
        }

        #endregion

        #region Trace Logging

        /// <summary>
        /// Initialize trace file for debugging
        /// </summary>
        private void InitializeTracing()
        {
            try
            {
                // The file name carries the start time to the second, for example
                // BedAvailability_Trace_20240105_093012.log.
                _traceFilePath = Path.Combine(Path.GetTempPath(),
                    $"BedAvailability_Trace_{DateTime.Now:yyyyMMdd_HHmmss}.log");
                // AutoFlush pushes each line to disk as it is written, so the log keeps everything
                // up to the last call even if CloseTracing never runs.
                _traceWriter = new StreamWriter(_traceFilePath, append: false) { AutoFlush = true };

                Trace("=== Bed Availability Report Trace Started ===");
                Trace($"Date: {DateTime.Now}");
                Trace($"User: {Environment.UserName}");
                Trace($"Trace file: {_traceFilePath}");
            }
            catch (Exception ex)
            {
                // If opening fails, Trace still reports through Debug output, because it writes to
                // the file only when the writer is not null.
                Debug.WriteLine($"Failed to initialize trace file: {ex.Message}");
            }
        }

        /// <summary>
        /// Write a timestamped message to the trace file
        /// </summary>
        private void Trace(string message)
        {
            try
            {
                string timestampedMessage = $"[{DateTime.Now:HH:mm:ss.fff}] {message}";
                // The null-conditional write skips the file when tracing was never opened or has
                // already been closed.
                _traceWriter?.WriteLine(timestampedMessage);
                Debug.WriteLine(timestampedMessage);
            }
            catch { }
        }

        /// <summary>
        /// Close trace file
        /// </summary>
        private void CloseTracing()
        {
            try
            {
                // The end marker is written before the writer closes so that it reaches the file.
                Trace("=== Trace Ended ===");
                _traceWriter?.Close();
                _traceWriter?.Dispose();
                // Clearing the field sends any later Trace call only to Debug output instead of to
                // a closed writer.
                _traceWriter = null;
            }
            catch { }
        }

        /// <summary>
        /// Called when form is closing - ensure trace is closed
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Tracing is closed before the base class finishes the closing.
            CloseTracing();
            base.OnFormClosed(e);
        }
        #endregion

        #region Code Fixes and Additions
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SetupPanel = new Panel();
            progressPanel = new Panel();
            groupAdditionalFilters = new GroupBox();
            label8 = new Label();
            comboLocation = new ComboBox();
            processingAnimation = new Label();
            PDFButton = new Button();
            PrintButton = new Button();
            ExcelButton = new Button();
            PreviewButton = new Button();
            DateFilterGroup = new GroupBox();
            label2 = new Label();
            label1 = new Label();
            ToDate = new AdvancedDateTimePicker();
            FromDate = new AdvancedDateTimePicker();
            LanguageFilterGroup = new GroupBox();
            checkExcludeLanguage = new CheckBox();
            labelLanguage = new Label();
            comboLanguage = new ComboBox();
            ganttScrollPanel = new Panel();
            ganttPanel = new Panel();
            reportTypeGroup = new GroupBox();
            radioGantt = new RadioButton();
            radioSummary = new RadioButton();
            radioTourGroups = new RadioButton();
            TopSplit.Panel1.SuspendLayout();
            TopSplit.Panel2.SuspendLayout();
            TopSplit.SuspendLayout();
            MainSplit.Panel1.SuspendLayout();
            MainSplit.SuspendLayout();
            SetupPanel.SuspendLayout();
            groupAdditionalFilters.SuspendLayout();
            DateFilterGroup.SuspendLayout();
            LanguageFilterGroup.SuspendLayout();
            reportTypeGroup.SuspendLayout();
            ganttScrollPanel.SuspendLayout();
            SuspendLayout();
            // 
            // TopSplit
            // 
            TopSplit.Panel1.Controls.Add(SetupPanel);
            TopSplit.Panel2.Controls.Add(processingAnimation);
            TopSplit.Panel2.Controls.Add(ganttScrollPanel);
            TopSplit.Panel2Collapsed = true;
            TopSplit.Size = new Size(700, 450);
            // 
            // processingAnimation
            // 
            processingAnimation.AutoSize = true;
            processingAnimation.BackColor = Color.White;
            processingAnimation.Font = new Font("Microsoft Sans Serif", 12F);
            processingAnimation.Location = new Point(300, 200);
            processingAnimation.Name = "processingAnimation";
            processingAnimation.Size = new Size(100, 20);
            processingAnimation.TabIndex = 1;
            processingAnimation.Text = "Loading...";
            processingAnimation.Visible = false;
            // 
            // ganttScrollPanel
            // 
            ganttScrollPanel.AutoScroll = true;
            ganttScrollPanel.BackColor = Color.White;
            ganttScrollPanel.BorderStyle = BorderStyle.FixedSingle;
            ganttScrollPanel.Controls.Add(ganttPanel);
            ganttScrollPanel.Dock = DockStyle.Fill;
            ganttScrollPanel.Location = new Point(0, 0);
            ganttScrollPanel.Name = "ganttScrollPanel";
            ganttScrollPanel.Size = new Size(700, 400);
            ganttScrollPanel.TabIndex = 0;

            // 
            // ganttPanel
            // 
            ganttPanel.BackColor = Color.White;
            ganttPanel.Location = new Point(0, 0);
            ganttPanel.Name = "ganttPanel";
            ganttPanel.Size = new Size(1200, 800);
            ganttPanel.TabIndex = 0;
            // 
            // SetupPanel
            // 
            SetupPanel.Controls.Add(progressPanel);
            SetupPanel.Controls.Add(LanguageFilterGroup);
            SetupPanel.Controls.Add(groupAdditionalFilters);
            SetupPanel.Controls.Add(reportTypeGroup);
            SetupPanel.Controls.Add(PDFButton);
            SetupPanel.Controls.Add(PrintButton);
            SetupPanel.Controls.Add(ExcelButton);
            SetupPanel.Controls.Add(PreviewButton);
            SetupPanel.Controls.Add(DateFilterGroup);
            SetupPanel.Dock = DockStyle.Fill;
            SetupPanel.Location = new Point(0, 0);
            SetupPanel.Name = "SetupPanel";
            SetupPanel.Size = new Size(700, 450);
            SetupPanel.TabIndex = 0;
            // 
            // progressPanel
            // 
            progressPanel.Location = new Point(20, 280);
            progressPanel.Name = "progressPanel";
            progressPanel.Size = new Size(300, 30);
            progressPanel.TabIndex = 10;
            progressPanel.Visible = false;
            // 
            // DateFilterGroup
            // 
            DateFilterGroup.Controls.Add(label2);
            DateFilterGroup.Controls.Add(label1);
            DateFilterGroup.Controls.Add(ToDate);
            DateFilterGroup.Controls.Add(FromDate);
            DateFilterGroup.Location = new Point(20, 20);
            DateFilterGroup.Name = "DateFilterGroup";
            DateFilterGroup.Size = new Size(300, 90);
            DateFilterGroup.TabIndex = 0;
            DateFilterGroup.TabStop = false;
            DateFilterGroup.Text = "Date Range";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(15, 28);
            label1.Name = "label1";
            label1.Size = new Size(33, 13);
            label1.TabIndex = 0;
            label1.Text = "From:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(15, 58);
            label2.Name = "label2";
            label2.Size = new Size(23, 13);
            label2.TabIndex = 1;
            label2.Text = "To:";
            // 
            // FromDate
            // 
            FromDate.Format = DateTimePickerFormat.Short;
            FromDate.Location = new Point(70, 25);
            FromDate.Name = "FromDate";
            FromDate.Size = new Size(120, 20);
            FromDate.TabIndex = 2;
            // 
            // ToDate
            // 
            ToDate.Format = DateTimePickerFormat.Short;
            ToDate.Location = new Point(70, 55);
            ToDate.Name = "ToDate";
            ToDate.Size = new Size(120, 20);
            ToDate.TabIndex = 3;
            // 
            // LanguageFilterGroup
            // 
            LanguageFilterGroup.Controls.Add(checkExcludeLanguage);
            LanguageFilterGroup.Controls.Add(labelLanguage);
            LanguageFilterGroup.Controls.Add(comboLanguage);
            LanguageFilterGroup.Location = new Point(20, 120);
            LanguageFilterGroup.Name = "LanguageFilterGroup";
            LanguageFilterGroup.Size = new Size(300, 80);
            LanguageFilterGroup.TabIndex = 1;
            LanguageFilterGroup.TabStop = false;
            LanguageFilterGroup.Text = "Mother Tongue Filter";
            // 
            // labelLanguage
            // 
            labelLanguage.AutoSize = true;
            labelLanguage.Location = new Point(15, 25);
            labelLanguage.Name = "labelLanguage";
            labelLanguage.Size = new Size(58, 13);
            labelLanguage.TabIndex = 0;
            labelLanguage.Text = "Language:";
            // 
            // comboLanguage
            // 
            comboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            comboLanguage.Location = new Point(80, 22);
            comboLanguage.Name = "comboLanguage";
            comboLanguage.Size = new Size(200, 21);
            comboLanguage.TabIndex = 1;
            // 
            // checkExcludeLanguage
            // 
            checkExcludeLanguage.AutoSize = true;
            checkExcludeLanguage.Location = new Point(80, 50);
            checkExcludeLanguage.Name = "checkExcludeLanguage";
            checkExcludeLanguage.Size = new Size(180, 17);
            checkExcludeLanguage.TabIndex = 2;
            checkExcludeLanguage.Text = "Exclude this language (show beds without)";
            checkExcludeLanguage.UseVisualStyleBackColor = true;
            // 
            // groupAdditionalFilters
            // 
            groupAdditionalFilters.Controls.Add(label8);
            groupAdditionalFilters.Controls.Add(comboLocation);
            groupAdditionalFilters.Location = new Point(340, 20);
            groupAdditionalFilters.Name = "groupAdditionalFilters";
            groupAdditionalFilters.Size = new Size(250, 60);
            groupAdditionalFilters.TabIndex = 2;
            groupAdditionalFilters.TabStop = false;
            groupAdditionalFilters.Text = "Location";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(15, 25);
            label8.Name = "label8";
            label8.Size = new Size(51, 13);
            label8.TabIndex = 0;
            label8.Text = "Location:";
            // 
            // comboLocation
            // 
            comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            comboLocation.Location = new Point(75, 22);
            comboLocation.Name = "comboLocation";
            comboLocation.Size = new Size(160, 21);
            comboLocation.TabIndex = 1;
            // 
            // reportTypeGroup
            // 
            reportTypeGroup.Controls.Add(radioGantt);
            reportTypeGroup.Controls.Add(radioSummary);
            reportTypeGroup.Controls.Add(radioTourGroups);
            reportTypeGroup.Location = new Point(340, 90);
            reportTypeGroup.Name = "reportTypeGroup";
            reportTypeGroup.Size = new Size(250, 100);
            reportTypeGroup.TabIndex = 7;
            reportTypeGroup.TabStop = false;
            reportTypeGroup.Text = "Report Type";
            // 
            // radioGantt
            // 
            radioGantt.AutoSize = true;
            radioGantt.Checked = true;
            radioGantt.Location = new Point(15, 22);
            radioGantt.Name = "radioGantt";
            radioGantt.Size = new Size(79, 17);
            radioGantt.TabIndex = 0;
            radioGantt.TabStop = true;
            radioGantt.Text = "Gantt Chart";
            radioGantt.UseVisualStyleBackColor = true;
            // 
            // radioSummary
            // 
            radioSummary.AutoSize = true;
            radioSummary.Location = new Point(15, 46);
            radioSummary.Name = "radioSummary";
            radioSummary.Size = new Size(91, 17);
            radioSummary.TabIndex = 1;
            radioSummary.Text = "Summary Only";
            radioSummary.UseVisualStyleBackColor = true;
            // 
            // radioTourGroups
            // 
            radioTourGroups.AutoSize = true;
            radioTourGroups.Location = new Point(15, 70);
            radioTourGroups.Name = "radioTourGroups";
            radioTourGroups.Size = new Size(106, 17);
            radioTourGroups.TabIndex = 2;
            radioTourGroups.Text = "Tour Groups Only";
            radioTourGroups.UseVisualStyleBackColor = true;
            // 
            // PreviewButton
            // 
            PreviewButton.Location = new Point(20, 220);
            PreviewButton.Name = "PreviewButton";
            PreviewButton.Size = new Size(90, 35);
            PreviewButton.TabIndex = 3;
            PreviewButton.Text = "Preview";
            PreviewButton.UseVisualStyleBackColor = true;
            PreviewButton.Click += PreviewButton_Click;
            // 
            // PrintButton
            // 
            PrintButton.Location = new Point(120, 220);
            PrintButton.Name = "PrintButton";
            PrintButton.Size = new Size(90, 35);
            PrintButton.TabIndex = 4;
            PrintButton.Text = "Print";
            PrintButton.UseVisualStyleBackColor = true;
            PrintButton.Click += PrintButton_Click;
            // 
            // ExcelButton
            // 
            ExcelButton.Location = new Point(220, 220);
            ExcelButton.Name = "ExcelButton";
            ExcelButton.Size = new Size(90, 35);
            ExcelButton.TabIndex = 5;
            ExcelButton.Text = "Excel";
            ExcelButton.UseVisualStyleBackColor = true;
            ExcelButton.Click += ExcelButton_Click;
            // 
            // PDFButton
            // 
            PDFButton.Location = new Point(320, 220);
            PDFButton.Name = "PDFButton";
            PDFButton.Size = new Size(90, 35);
            PDFButton.TabIndex = 6;
            PDFButton.Text = "PDF";
            PDFButton.UseVisualStyleBackColor = true;
            PDFButton.Click += PDFButton_Click;
            // 
            // BedAvailabilityReportWindow
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(700, 500);
            MinimumSize = new Size(600, 400);
            Name = "BedAvailabilityReportWindow";
            Text = "Bed Availability Report";
            TopSplit.Panel1.ResumeLayout(false);
            TopSplit.Panel2.ResumeLayout(false);
            TopSplit.Panel2.PerformLayout();
            TopSplit.ResumeLayout(false);
            MainSplit.Panel1.ResumeLayout(false);
            MainSplit.ResumeLayout(false);
            SetupPanel.ResumeLayout(false);
            groupAdditionalFilters.ResumeLayout(false);
            groupAdditionalFilters.PerformLayout();
            DateFilterGroup.ResumeLayout(false);
            DateFilterGroup.PerformLayout();
            LanguageFilterGroup.ResumeLayout(false);
            LanguageFilterGroup.PerformLayout();
            reportTypeGroup.ResumeLayout(false);
            reportTypeGroup.PerformLayout();
            ganttScrollPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #endregion

        #region Language Color Helper

        /// <summary>
        /// Helper class to store language info with colors
        /// </summary>
        private class LanguageColorInfo
        {
            /// <summary>
            /// Pairs a language number and its description with the Color assigned to it.
            /// </summary>
            public int LanguageNo { get; set; }
            public string LanguageDesc { get; set; }
            public Color Color { get; set; }
        }

        /// <summary>
        /// Helper class to store week information
        /// </summary>
        private class WeekInfo
        {
            public DateTime WeekStart { get; set; }
            public DateTime WeekEnd { get; set; }
            public int WeekOfMonth { get; set; }
            public string MonthName { get; set; }
            public int MonthNumber { get; set; }
            public int Year { get; set; }
            public bool IsFirstWeekOfMonth { get; set; }
        }

        #endregion
    }
}
