using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    partial class LanguageClassSizeReportWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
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
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanguageClassSizeReportWindow));
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.processingAnimation = new System.Windows.Forms.Label();
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.excelProgress1 = new SelnoVel.Stars.BackgroundProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.processingAnimationNoView = new System.Windows.Forms.Label();
            this.PDFButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.FromDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.ExcelButton = new System.Windows.Forms.Button();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboSessions = new SelnoVel.Stars.CheckedComboBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.labelSession = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.LanguageClassSizeReport = new SelnoVel.Stars.DataSets.LangClassSizeReport();
            this.checkIncludeTours = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageClassSizeReport)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
            // 
            // TopSplit.Panel1
            // 
            this.TopSplit.Panel1.Controls.Add(this.SetupPanel);
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.processingAnimation);
            this.TopSplit.Panel2.Controls.Add(this.ReportView);
            this.TopSplit.Panel2Collapsed = true;
            this.TopSplit.Size = new System.Drawing.Size(549, 303);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(549, 336);
            this.MainSplit.SplitterDistance = 303;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(449, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            this.CloseButton.TabIndex = 1;
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(449, 32);
            this.StatusBar.TabIndex = 0;
            // 
            // ReportView
            // 
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            reportDataSource1.Name = "UnearnedFeesReport_P_UNEARNED_FEES_REPORT";
            reportDataSource1.Value = null;
            this.ReportView.LocalReport.DataSources.Add(reportDataSource1);
            this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Unearned Fees Report.rdlc";
            this.ReportView.Location = new System.Drawing.Point(0, 0);
            this.ReportView.Margin = new System.Windows.Forms.Padding(4);
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowFindControls = false;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new System.Drawing.Size(856, 498);
            this.ReportView.TabIndex = 0;
            this.ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // processingAnimation
            // 
            this.processingAnimation.BackColor = System.Drawing.Color.White;
            this.processingAnimation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimation.ForeColor = System.Drawing.Color.Black;
            this.processingAnimation.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
            this.processingAnimation.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.processingAnimation.Location = new System.Drawing.Point(385, 226);
            this.processingAnimation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.processingAnimation.Name = "processingAnimation";
            this.processingAnimation.Size = new System.Drawing.Size(300, 80);
            this.processingAnimation.TabIndex = 0;
            this.processingAnimation.Text = "Gathering data.";
            this.processingAnimation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.processingAnimation.Visible = false;
            // 
            // SetupPanel
            // 
            this.SetupPanel.Controls.Add(this.progressPanel);
            this.SetupPanel.Controls.Add(this.label2);
            this.SetupPanel.Controls.Add(this.processingAnimationNoView);
            this.SetupPanel.Controls.Add(this.PDFButton);
            this.SetupPanel.Controls.Add(this.PrintButton);
            this.SetupPanel.Controls.Add(this.FromDate);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Controls.Add(this.PreviewButton);
            this.SetupPanel.Controls.Add(this.groupBox3);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Margin = new System.Windows.Forms.Padding(4);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(549, 303);
            this.SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(161, 193);
            this.progressPanel.Margin = new System.Windows.Forms.Padding(4);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(208, 42);
            this.progressPanel.TabIndex = 5;
            this.progressPanel.Visible = false;
            // 
            // excelProgress1
            // 
            this.excelProgress1.Location = new System.Drawing.Point(0, 30);
            this.excelProgress1.Margin = new System.Windows.Forms.Padding(4);
            this.excelProgress1.Name = "excelProgress1";
            this.excelProgress1.Size = new System.Drawing.Size(208, 12);
            this.excelProgress1.TabIndex = 0;
            this.excelProgress1.Worker = null;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Location = new System.Drawing.Point(9, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(189, 31);
            this.label9.TabIndex = 3;
            this.label9.Text = "Exporting...";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(175, 26);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Week Of";
            // 
            // processingAnimationNoView
            // 
            this.processingAnimationNoView.BackColor = System.Drawing.Color.Transparent;
            this.processingAnimationNoView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimationNoView.ForeColor = System.Drawing.Color.Black;
            this.processingAnimationNoView.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
            this.processingAnimationNoView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.processingAnimationNoView.Location = new System.Drawing.Point(161, 193);
            this.processingAnimationNoView.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.processingAnimationNoView.Name = "processingAnimationNoView";
            this.processingAnimationNoView.Size = new System.Drawing.Size(228, 46);
            this.processingAnimationNoView.TabIndex = 3;
            this.processingAnimationNoView.Text = "Gathering data.";
            this.processingAnimationNoView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.processingAnimationNoView.Visible = false;
            // 
            // PDFButton
            // 
            this.PDFButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PDFButton.Image = global::SelnoVel.Stars.Properties.Resources.PDFMERGE_16;
            this.PDFButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PDFButton.Location = new System.Drawing.Point(170, 242);
            this.PDFButton.Margin = new System.Windows.Forms.Padding(4);
            this.PDFButton.Name = "PDFButton";
            this.PDFButton.Size = new System.Drawing.Size(100, 37);
            this.PDFButton.TabIndex = 6;
            this.PDFButton.Text = "PDF";
            this.PDFButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PDFButton.UseVisualStyleBackColor = true;
            this.PDFButton.Click += new System.EventHandler(this.PDFButton_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PrintButton.Image = global::SelnoVel.Stars.Properties.Resources.PRINT_16;
            this.PrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PrintButton.Location = new System.Drawing.Point(278, 242);
            this.PrintButton.Margin = new System.Windows.Forms.Padding(4);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(100, 37);
            this.PrintButton.TabIndex = 7;
            this.PrintButton.Text = "Print";
            this.PrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // FromDate
            // 
            this.FromDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FromDate.CustomFormat = "";
            this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDate.Location = new System.Drawing.Point(246, 21);
            this.FromDate.Margin = new System.Windows.Forms.Padding(4);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(128, 22);
            this.FromDate.TabIndex = 0;
            // 
            // ExcelButton
            // 
            this.ExcelButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ExcelButton.Image = global::SelnoVel.Stars.Properties.Resources.EXCELMERGE_16;
            this.ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelButton.Location = new System.Drawing.Point(62, 242);
            this.ExcelButton.Margin = new System.Windows.Forms.Padding(4);
            this.ExcelButton.Name = "ExcelButton";
            this.ExcelButton.Size = new System.Drawing.Size(100, 37);
            this.ExcelButton.TabIndex = 5;
            this.ExcelButton.Text = "Excel";
            this.ExcelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ExcelButton.UseVisualStyleBackColor = true;
            this.ExcelButton.Click += new System.EventHandler(this.ExcelButton_Click);
            // 
            // PreviewButton
            // 
            this.PreviewButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PreviewButton.Image = global::SelnoVel.Stars.Properties.Resources.arrow_tail;
            this.PreviewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PreviewButton.Location = new System.Drawing.Point(386, 242);
            this.PreviewButton.Margin = new System.Windows.Forms.Padding(4);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(100, 37);
            this.PreviewButton.TabIndex = 8;
            this.PreviewButton.Text = "View";
            this.PreviewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkIncludeTours);
            this.groupBox3.Controls.Add(this.comboSessions);
            this.groupBox3.Controls.Add(this.labelLocation);
            this.groupBox3.Controls.Add(this.labelSession);
            this.groupBox3.Controls.Add(this.comboLocation);
            this.groupBox3.Location = new System.Drawing.Point(18, 51);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(512, 119);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Filters";
            // 
            // comboSessions
            // 
            var checkBoxProperties1 = new CheckBoxProperties();
            checkBoxProperties1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboSessions.CheckBoxProperties = checkBoxProperties1;
            this.comboSessions.DisplayMemberSingleItem = "";
            this.comboSessions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSessions.Enabled = true;
            this.comboSessions.FormattingEnabled = true;
            this.comboSessions.Location = new System.Drawing.Point(105, 25);
            this.comboSessions.Name = "comboSessions";
            this.comboSessions.Size = new System.Drawing.Size(369, 24);
            this.comboSessions.TabIndex = 2;
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(37, 59);
            this.labelLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(62, 17);
            this.labelLocation.TabIndex = 1;
            this.labelLocation.Text = "Location";
            // 
            // labelSession
            // 
            this.labelSession.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSession.AutoSize = true;
            this.labelSession.Location = new System.Drawing.Point(37, 27);
            this.labelSession.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSession.Name = "labelSession";
            this.labelSession.Size = new System.Drawing.Size(65, 17);
            this.labelSession.TabIndex = 1;
            this.labelSession.Text = "Sessions";
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DisplayMember = "CRT_NAME";
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(105, 56);
            this.comboLocation.Margin = new System.Windows.Forms.Padding(4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(369, 24);
            this.comboLocation.TabIndex = 0;
            this.comboLocation.ValueMember = "CRT_NO";
            // 
            // LanguageClassSizeReport
            // 
            this.LanguageClassSizeReport.DataSetName = "LanguageClassSizeReport";
            this.LanguageClassSizeReport.EnforceConstraints = false;
            this.LanguageClassSizeReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // checkIncludeTours
            // 
            this.checkIncludeTours.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkIncludeTours.Checked = true;
            this.checkIncludeTours.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkIncludeTours.Location = new System.Drawing.Point(40, 87);
            this.checkIncludeTours.Name = "checkIncludeTours";
            this.checkIncludeTours.Size = new System.Drawing.Size(434, 24);
            this.checkIncludeTours.TabIndex = 3;
            this.checkIncludeTours.Text = "Include Tour Groups";
            this.checkIncludeTours.UseVisualStyleBackColor = true;
            // 
            // LanguageClassSizeReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(549, 336);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "LanguageClassSizeReportWindow";
            this.Text = "Class Size Report";
            this.Shown += new System.EventHandler(this.LanguageClassSizeReportWindow_Shown);
            this.Resize += new System.EventHandler(this.LanguageClassSizeReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.SetupPanel.PerformLayout();
            this.progressPanel.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LanguageClassSizeReport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private enum SortOrder
        {
            StudentNo = 1,
            ClassThenStudentNo = 2,
            ClassThenEndDate = 3,
            LastName = 4
        }

        private enum ReportFormats
        {
            Landscape = 0,
            Portrait = 1
        }

        public LanguageClassSizeReportWindow() : base()
        {
            this.InitializeComponent();
            this.InitializeActionItems();

            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_LIST_LANG_CLASSES_NEWTableAdapter, 0);
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_LIST_SESSION_LANG_STUDENTSTableAdapter, 0);

            p_LIST_LANG_CLASSES_NEWBindingSource = new UIThreadSafeBindingSource(LanguageClassSizeReport.P_LIST_LANG_CLASSES_NEW, "");
            p_LIST_SESSION_LANG_STUDENTSBindingSource = new UIThreadSafeBindingSource(LanguageClassSizeReport.P_LIST_SESSION_LANG_STUDENTS, "");

            this.FromDate.Value = Util.GetMondayForWeek(DateTime.Today);

            this.ActionItemsLayout.Visible = false;

            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            this.sessionsSelectionWrapper = Globals.Configuration.BindSessionsCheckedComboBox(comboSessions, "(All)");
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            var protector = new StarsConfiguration.ReloadProtector(this);
            protector.AddControl(this.comboLocation);
        }

        public void ShowReportArea()
        {
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.SetupPanel.Visible = false;
            this.ActionItemsLayout.Visible = true;
            this.TopSplit.Panel2Collapsed = false;
            this.Width = 1200;
            if (this.Width > this.Parent.ClientRectangle.Width)
                this.Width = this.Parent.ClientRectangle.Width;
            this.Height = 800;
            if (this.Height > this.Parent.ClientRectangle.Height)
                this.Height = this.Parent.ClientRectangle.Height;
        }

        private void InitializeActionItems()
        {
            this.ActionsGroup = new ActionItemsGroup("Export");

            this.ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            this.ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            this.ActionsGroup.ActionItemClick += new ActionItemClickEventHandler(this.ActionsGroupAfter_ActionItemClick);

            this.ActionItemsLayout.Controls.Add(this.ActionsGroup);
        }

        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Excel":
                    this.ExcelExport();
                    break;
                case "PDF":
                    this.PDFExport();
                    break;
            }
        }

        private struct ProcedureArguments
        {
            public DateTime Date;
            public int? LOCATION_NO;
            public List<int> sessions;
            public bool IncludeTourGroups;
        }

        private void RunReport(bool UseReportArea, Microsoft.Reporting.WinForms.RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            this.Cursor = Cursors.AppStarting;

            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();
            ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            this.ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("LangClassSizeReport_P_LIST_LANG_CLASSES_NEW", p_LIST_LANG_CLASSES_NEWBindingSource));
            this.ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("LangClassSizeReport_P_LIST_SESSION_LANG_STUDENTS", p_LIST_SESSION_LANG_STUDENTSBindingSource));
            this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Language Class Size Report.rdlc";
            this.ReportView.Location = new System.Drawing.Point(0, 0);
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowFindControls = true;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new System.Drawing.Size(799, 395);
            this.ReportView.TabIndex = 0;
            this.ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            TopSplit.Panel2.Controls.Add(ReportView);

            ReportView.RenderingComplete += finishedAction;

            this.ShowProcessingAnimation(UseReportArea);

            var reportWorker = new System.ComponentModel.BackgroundWorker();
            reportWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.reportWorker_DoWork);
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;

            var sessions = sessionsSelectionWrapper.Where(x => x.Selected).Select(x => x.Item.Key).ToList();
            if (!sessions.Any())
                sessions.AddRange(Globals.Configuration.ClassSessions.EightSessions ? new int[] { 1, 2, 3, 4, 5, 6, 7, 8 } : new int[] { 1, 2, 3, 4 });

            reportWorker.RunWorkerAsync(new ProcedureArguments
            {
                Date = Util.GetMondayForWeek(FromDate.Value.Date),
                LOCATION_NO = comboLocation.SelectedValue is DBNull ? (int?)null : (int)comboLocation.SelectedValue,
                sessions = sessions,
                IncludeTourGroups = checkIncludeTours.Checked
            });
        }

        private void reportWorker_RunWorkerCompletedView(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(true);
            this.ReportView.RefreshReport();
            this.Cursor = this.DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }

        private void reportWorker_RunWorkerCompletedNoView(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(false);
            this.ReportView.RefreshReport();
            this.Cursor = this.DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

        private void reportWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ProcedureArguments args = (ProcedureArguments)e.Argument;

            LanguageClassSizeReport.P_LIST_LANG_CLASSES_NEW.Clear();
            LanguageClassSizeReport.P_LIST_SESSION_LANG_STUDENTS.Clear();
            using (var intTable = StarsDB.CreateIntTable(args.sessions))
            {
                p_LIST_LANG_CLASSES_NEWTableAdapter.Fill(LanguageClassSizeReport.P_LIST_LANG_CLASSES_NEW, args.Date, intTable, args.LOCATION_NO, args.IncludeTourGroups);
                p_LIST_SESSION_LANG_STUDENTSTableAdapter.Fill(LanguageClassSizeReport.P_LIST_SESSION_LANG_STUDENTS, args.Date, intTable, args.LOCATION_NO, args.IncludeTourGroups);
                ClassInformationStore.FillClassListColumns(LanguageClassSizeReport.P_LIST_LANG_CLASSES_NEW);
            }

            ReportView.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[]
            {
                new Microsoft.Reporting.WinForms.ReportParameter("WeekStartMonday", args.Date.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                new Microsoft.Reporting.WinForms.ReportParameter("Session1Name", Globals.Configuration.ClassSessions.Class1),
                new Microsoft.Reporting.WinForms.ReportParameter("Session2Name", Globals.Configuration.ClassSessions.Class2),
                new Microsoft.Reporting.WinForms.ReportParameter("Session3Name", Globals.Configuration.ClassSessions.Class3),
                new Microsoft.Reporting.WinForms.ReportParameter("Session4Name", Globals.Configuration.ClassSessions.Class4),
                new Microsoft.Reporting.WinForms.ReportParameter("Session5Name", Globals.Configuration.ClassSessions.Class5),
                new Microsoft.Reporting.WinForms.ReportParameter("Session6Name", Globals.Configuration.ClassSessions.Class6),
                new Microsoft.Reporting.WinForms.ReportParameter("Session7Name", Globals.Configuration.ClassSessions.Class7),
                new Microsoft.Reporting.WinForms.ReportParameter("Session8Name", Globals.Configuration.ClassSessions.Class8)
            });
        }

        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new System.Drawing.Point((TopSplit.Panel2.Width / 2) - (processingAnimation.Width / 2), (TopSplit.Panel2.Height / 2) - (processingAnimation.Height / 2));
            processingAnimationNoView.Left = (SetupPanel.Width / 2) - (processingAnimation.Width / 2);
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        private void LanguageClassSizeReportWindow_Resize(object sender, EventArgs e)
        {
            this.CenterProcessingAnimation();
        }

        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();
            this.ShowReportArea();
            this.RunReport(true, (s, E) => { ActionsGroup.EnableAll(); });
        }

        protected void ExcelExport()
        {
            System.ComponentModel.BackgroundWorker excelWorker = new System.ComponentModel.BackgroundWorker();
            excelWorker.DoWork += (s, e) =>
            {
                using (var exportDocument = ExcelDocument.NewWorkbook(1)) {
                    exportDocument.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    exportDocument.ExportData(LanguageClassSizeReport.P_LIST_LANG_CLASSES_NEW);
                    exportDocument.ShowDocument();
                }
            };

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

        protected void PDFExport()
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Acrobat (PDF) File|*.pdf";
            fileDialog.Title = "Save As";
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            fileDialog.OverwritePrompt = true;
            fileDialog.ShowDialog();
            if (fileDialog.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, fileDialog.FileName, true);
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            this.DisableButtons();
            this.RunReport(false, (s, E) =>
            {
                ReportView.PrintDialog();
                this.EnableButtons();
            });
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            this.DisableButtons();
            this.RunReport(false, (s, E) =>
            {
                this.ExcelExport();
                this.EnableButtons();
            }
            );
        }

        private void DisableButtons()
        {
            this.PreviewButton.Enabled = false;
            this.PrintButton.Enabled = false;
            this.PDFButton.Enabled = false;
            this.ExcelButton.Enabled = false;
        }

        private void EnableButtons()
        {
            this.PreviewButton.Enabled = true;
            this.PrintButton.Enabled = true;
            this.PDFButton.Enabled = true;
            this.ExcelButton.Enabled = true;
        }

        private void PDFButton_Click(object sender, EventArgs e)
        {
            this.DisableButtons();
            this.RunReport(false, (s, E) => 
            {
                this.PDFExport();
                this.EnableButtons();
            }
            );
        }

        private void LanguageClassSizeReportWindow_Shown(object sender, EventArgs e)
        {
            this.CenterProcessingAnimation();
        }
    }
}
