/*
 * Lays out the report window's controls: a compact setup panel with date, location and faculty
 * filters and four action buttons, and a collapsed report pane with its own processing label. The
 * faculty combo is bound through cRSETYPEBindingSource to the CRSE_TYPE table of the
 * DebitsInPeriodReport dataset.
 */
namespace SelnoVel.Stars.Forms {
    partial class DebitsInPeriodReportWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; the dataset, adapters and controls
            // are handled by the base class and the container.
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
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebitsInPeriodReportWindow));
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.processingAnimation = new System.Windows.Forms.Label();
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.excelProgress1 = new SelnoVel.Stars.BackgroundProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.processingAnimationNoView = new System.Windows.Forms.Label();
            this.PDFButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.ExcelButton = new System.Windows.Forms.Button();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.comboFaculty = new System.Windows.Forms.ComboBox();
            this.cRSETYPEBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.debitsInPeriodReport = new SelnoVel.Stars.DataSets.DebitsInPeriodReport();
            this.DebitDateFilterGroup = new System.Windows.Forms.GroupBox();
            this.EnrolPeriodPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ToDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.FromDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.DebitsInPeriodReportTableAdapters.CRSE_TYPETableAdapter();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitsInPeriodReport)).BeginInit();
            this.DebitDateFilterGroup.SuspendLayout();
            this.EnrolPeriodPanel.SuspendLayout();
            this.SuspendLayout();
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
            this.TopSplit.Size = new System.Drawing.Size(261, 327);
            // 
            // MainSplit
            // 
            this.MainSplit.Size = new System.Drawing.Size(261, 360);
            this.MainSplit.SplitterDistance = 327;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(186, 0);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Size = new System.Drawing.Size(186, 32);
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
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowFindControls = false;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new System.Drawing.Size(612, 399);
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
            this.processingAnimation.Location = new System.Drawing.Point(289, 184);
            this.processingAnimation.Name = "processingAnimation";
            this.processingAnimation.Size = new System.Drawing.Size(225, 65);
            this.processingAnimation.TabIndex = 0;
            this.processingAnimation.Text = "Gathering data.";
            this.processingAnimation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.processingAnimation.Visible = false;
            // 
            // SetupPanel
            // 
            this.SetupPanel.Controls.Add(this.progressPanel);
            this.SetupPanel.Controls.Add(this.processingAnimationNoView);
            this.SetupPanel.Controls.Add(this.PDFButton);
            this.SetupPanel.Controls.Add(this.PrintButton);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Controls.Add(this.PreviewButton);
            this.SetupPanel.Controls.Add(this.groupBox3);
            this.SetupPanel.Controls.Add(this.DebitDateFilterGroup);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(261, 327);
            this.SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(52, 198);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(156, 34);
            this.progressPanel.TabIndex = 4;
            this.progressPanel.Visible = false;
            // 
            // excelProgress1
            // 
            this.excelProgress1.Location = new System.Drawing.Point(0, 24);
            this.excelProgress1.Name = "excelProgress1";
            this.excelProgress1.Size = new System.Drawing.Size(156, 10);
            this.excelProgress1.TabIndex = 0;
            this.excelProgress1.Worker = null;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Location = new System.Drawing.Point(7, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(142, 25);
            this.label9.TabIndex = 3;
            this.label9.Text = "Exporting...";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // processingAnimationNoView
            // 
            this.processingAnimationNoView.BackColor = System.Drawing.Color.Transparent;
            this.processingAnimationNoView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimationNoView.ForeColor = System.Drawing.Color.Black;
            this.processingAnimationNoView.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
            this.processingAnimationNoView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.processingAnimationNoView.Location = new System.Drawing.Point(45, 195);
            this.processingAnimationNoView.Name = "processingAnimationNoView";
            this.processingAnimationNoView.Size = new System.Drawing.Size(171, 37);
            this.processingAnimationNoView.TabIndex = 3;
            this.processingAnimationNoView.Text = "Gathering data.";
            this.processingAnimationNoView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.processingAnimationNoView.Visible = false;
            // 
            // PDFButton
            // 
            this.PDFButton.Image = global::SelnoVel.Stars.Properties.Resources.PDFMERGE_16;
            this.PDFButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PDFButton.Location = new System.Drawing.Point(133, 246);
            this.PDFButton.Name = "PDFButton";
            this.PDFButton.Size = new System.Drawing.Size(75, 30);
            this.PDFButton.TabIndex = 2;
            this.PDFButton.Text = "PDF";
            this.PDFButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PDFButton.UseVisualStyleBackColor = true;
            this.PDFButton.Click += new System.EventHandler(this.PDFButton_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Image = global::SelnoVel.Stars.Properties.Resources.PRINT_16;
            this.PrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PrintButton.Location = new System.Drawing.Point(52, 282);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(75, 30);
            this.PrintButton.TabIndex = 2;
            this.PrintButton.Text = "Print";
            this.PrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // ExcelButton
            // 
            this.ExcelButton.Image = global::SelnoVel.Stars.Properties.Resources.EXCELMERGE_16;
            this.ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelButton.Location = new System.Drawing.Point(52, 246);
            this.ExcelButton.Name = "ExcelButton";
            this.ExcelButton.Size = new System.Drawing.Size(75, 30);
            this.ExcelButton.TabIndex = 2;
            this.ExcelButton.Text = "Excel";
            this.ExcelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ExcelButton.UseVisualStyleBackColor = true;
            this.ExcelButton.Click += new System.EventHandler(this.ExcelButton_Click);
            // 
            // PreviewButton
            // 
            this.PreviewButton.Image = global::SelnoVel.Stars.Properties.Resources.arrow_tail;
            this.PreviewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PreviewButton.Location = new System.Drawing.Point(133, 282);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(75, 30);
            this.PreviewButton.TabIndex = 2;
            this.PreviewButton.Text = "View";
            this.PreviewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelLocation);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.comboLocation);
            this.groupBox3.Controls.Add(this.comboFaculty);
            this.groupBox3.Location = new System.Drawing.Point(12, 102);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(240, 81);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Additional Filters";
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(6, 24);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(48, 13);
            this.labelLocation.TabIndex = 1;
            this.labelLocation.Text = "Location";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Faculty";
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(58, 21);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(173, 21);
            this.comboLocation.TabIndex = 0;
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // comboFaculty
            // 
            this.comboFaculty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboFaculty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboFaculty.DataSource = this.cRSETYPEBindingSource;
            this.comboFaculty.DisplayMember = "CRT_NAME";
            this.comboFaculty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFaculty.FormattingEnabled = true;
            this.comboFaculty.Location = new System.Drawing.Point(58, 48);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new System.Drawing.Size(173, 21);
            this.comboFaculty.TabIndex = 0;
            this.comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            this.cRSETYPEBindingSource.DataSource = this.debitsInPeriodReport;
            // 
            // debitsInPeriodReport
            // 
            this.debitsInPeriodReport.DataSetName = "DebitsInPeriodReport";
            this.debitsInPeriodReport.EnforceConstraints = false;
            this.debitsInPeriodReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DebitDateFilterGroup
            // 
            this.DebitDateFilterGroup.Controls.Add(this.EnrolPeriodPanel);
            this.DebitDateFilterGroup.Location = new System.Drawing.Point(12, 12);
            this.DebitDateFilterGroup.Name = "DebitDateFilterGroup";
            this.DebitDateFilterGroup.Size = new System.Drawing.Size(240, 84);
            this.DebitDateFilterGroup.TabIndex = 1;
            this.DebitDateFilterGroup.TabStop = false;
            this.DebitDateFilterGroup.Text = "Period";
            // 
            // EnrolPeriodPanel
            // 
            this.EnrolPeriodPanel.Controls.Add(this.label2);
            this.EnrolPeriodPanel.Controls.Add(this.label1);
            this.EnrolPeriodPanel.Controls.Add(this.ToDate);
            this.EnrolPeriodPanel.Controls.Add(this.FromDate);
            this.EnrolPeriodPanel.Location = new System.Drawing.Point(28, 19);
            this.EnrolPeriodPanel.Name = "EnrolPeriodPanel";
            this.EnrolPeriodPanel.Size = new System.Drawing.Size(190, 52);
            this.EnrolPeriodPanel.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "From";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "To";
            // 
            // ToDate
            // 
            this.ToDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDate.Location = new System.Drawing.Point(37, 29);
            this.ToDate.Name = "ToDate";
            this.ToDate.Size = new System.Drawing.Size(142, 20);
            this.ToDate.TabIndex = 1;
            // 
            // FromDate
            // 
            this.FromDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FromDate.CustomFormat = "";
            this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDate.Location = new System.Drawing.Point(37, 3);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(142, 20);
            this.FromDate.TabIndex = 0;
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // DebitsInPeriodReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(261, 360);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DebitsInPeriodReportWindow";
            this.Text = "Debits In Period Report";
            this.Shown += new System.EventHandler(this.DebitsInPeriodReportWindow_Shown);
            this.Resize += new System.EventHandler(this.DebitsInPeriodReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.progressPanel.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debitsInPeriodReport)).EndInit();
            this.DebitDateFilterGroup.ResumeLayout(false);
            this.EnrolPeriodPanel.ResumeLayout(false);
            this.EnrolPeriodPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The viewer set up in InitializeComponent is removed and disposed by RunReport before
        /// each run, so the report and data source it names are replaced then.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer ReportView;
        private System.Windows.Forms.Label processingAnimation;
        private System.Windows.Forms.Panel SetupPanel;
        private System.Windows.Forms.GroupBox DebitDateFilterGroup;
        private System.Windows.Forms.Label label1;
        private AdvancedDateTimePicker ToDate;
        private AdvancedDateTimePicker FromDate;
        private System.Windows.Forms.Button PreviewButton;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Created when the field is initialized, before the constructor body runs, with no command
        /// timeout applied; the constructor also sets its select timeout to 0.
        /// </summary>
        private global::SelnoVel.Stars.DataSets.DebitsInPeriodReportTableAdapters.P_DEBIT_IN_PERIOD_REPORTTableAdapter p_DEBIT_IN_PERIOD_REPORTTableAdapter = ExtendedTableAdapter.NoTimeout<global::SelnoVel.Stars.DataSets.DebitsInPeriodReportTableAdapters.P_DEBIT_IN_PERIOD_REPORTTableAdapter>(new global::SelnoVel.Stars.DataSets.DebitsInPeriodReportTableAdapters.P_DEBIT_IN_PERIOD_REPORTTableAdapter());
        /// <summary>
        /// Declared here but created in the constructor, not in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.BindingSource p_DEBIT_IN_PERIOD_REPORTBindingSource;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox comboFaculty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button PrintButton;
        private System.Windows.Forms.Button ExcelButton;
        private System.Windows.Forms.Label processingAnimationNoView;
        private System.Windows.Forms.Button PDFButton;
        private System.Windows.Forms.Panel EnrolPeriodPanel;
        /// <summary>
        /// The one dataset shared by the faculty combo, the report worker and the Excel export.
        /// </summary>
        private SelnoVel.Stars.DataSets.DebitsInPeriodReport debitsInPeriodReport;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private SelnoVel.Stars.DataSets.DebitsInPeriodReportTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.Panel progressPanel;
        private global::SelnoVel.Stars.BackgroundProgressBar excelProgress1;
        private System.Windows.Forms.Label label9;

    }
}
