namespace SelnoVel.Stars.Forms
{
    partial class FinancialActivityReportWindowSummary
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinancialActivityReportWindowSummary));
            this.pFINANCIALACTIVITYREPORTBindingSource = new UIThreadSafeBindingSource(this.components);
            this.financialActivityReport = new SelnoVel.Stars.DataSets.FinancialActivityReport();
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.p_FINANCIAL_ACTIVITY_REPORTTableAdapter = new SelnoVel.Stars.DataSets.FinancialActivityReportTableAdapters.P_FINANCIAL_ACTIVITY_REPORTTableAdapter();
            this.processingAnimation = new System.Windows.Forms.Label();
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.excelProgress1 = new SelnoVel.Stars.BackgroundProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.comboFaculty = new System.Windows.Forms.ComboBox();
            this.cRSETYPEBindingSource = new UIThreadSafeBindingSource(this.components);
            this.PDFButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.ExcelButton = new System.Windows.Forms.Button();
            this.processingAnimationNoView = new System.Windows.Forms.Label();
            this.GoButton = new System.Windows.Forms.Button();
            this.InvoiceDateFilterGroup = new System.Windows.Forms.GroupBox();
            this.ToLabelReportArea = new System.Windows.Forms.Label();
            this.InvoiceDatePrepPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ToDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.FromDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.FinancialActivityReportTableAdapters.CRSE_TYPETableAdapter();
            this.p_CREDIT_DEBIT_FULL_REPORTTableAdapter1 = new SelnoVel.Stars.DataSets.CreditDebitReportTableAdapters.P_CREDIT_DEBIT_FULL_REPORTTableAdapter();
            this.p_CREDIT_REPORTTableAdapter1 = new SelnoVel.Stars.DataSets.CreditDebitReportTableAdapters.P_CREDIT_REPORTTableAdapter();
            this.p_DEBIT_REPORTTableAdapter1 = new SelnoVel.Stars.DataSets.CreditDebitReportTableAdapters.P_DEBIT_REPORTTableAdapter();
            this.creditDebitReport1 = new SelnoVel.Stars.DataSets.CreditDebitReport();
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pFINANCIALACTIVITYREPORTBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.financialActivityReport)).BeginInit();
            this.SetupPanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            this.InvoiceDateFilterGroup.SuspendLayout();
            this.InvoiceDatePrepPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.creditDebitReport1)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(4);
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
            this.TopSplit.Size = new System.Drawing.Size(251, 308);
            this.TopSplit.SplitterWidth = 5;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(4);
            this.MainSplit.Size = new System.Drawing.Size(251, 341);
            this.MainSplit.SplitterDistance = 308;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(176, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.StatusBar.Size = new System.Drawing.Size(176, 32);
            // 
            // pFINANCIALACTIVITYREPORTBindingSource
            // 
            this.pFINANCIALACTIVITYREPORTBindingSource.DataMember = "P_FINANCIAL_ACTIVITY_REPORT";
            this.pFINANCIALACTIVITYREPORTBindingSource.DataSource = this.financialActivityReport;
            // 
            // financialActivityReport
            // 
            this.financialActivityReport.DataSetName = "FinancialActivityReport";
            this.financialActivityReport.EnforceConstraints = false;
            this.financialActivityReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ReportView
            // 
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            reportDataSource1.Name = "FinancialActivityReport_P_FINANCIAL_ACTIVITY_REPORT";
            reportDataSource1.Value = this.pFINANCIALACTIVITYREPORTBindingSource;
            this.ReportView.LocalReport.DataSources.Add(reportDataSource1);
            this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Financial Activity Report.rdlc";
            this.ReportView.Location = new System.Drawing.Point(0, 0);
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new System.Drawing.Size(612, 399);
            this.ReportView.TabIndex = 0;
            // 
            // p_FINANCIAL_ACTIVITY_REPORTTableAdapter
            // 
            this.p_FINANCIAL_ACTIVITY_REPORTTableAdapter.ClearBeforeFill = true;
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
            this.SetupPanel.Controls.Add(this.groupBox3);
            this.SetupPanel.Controls.Add(this.PDFButton);
            this.SetupPanel.Controls.Add(this.PrintButton);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Controls.Add(this.processingAnimationNoView);
            this.SetupPanel.Controls.Add(this.GoButton);
            this.SetupPanel.Controls.Add(this.InvoiceDateFilterGroup);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(251, 308);
            this.SetupPanel.TabIndex = 1;
            this.SetupPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.SetupPanel_Paint);
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(47, 193);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(156, 34);
            this.progressPanel.TabIndex = 9;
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
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelLocation);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.comboLocation);
            this.groupBox3.Controls.Add(this.comboFaculty);
            this.groupBox3.Location = new System.Drawing.Point(12, 104);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(224, 78);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Additional Filters";
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(11, 22);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(48, 13);
            this.labelLocation.TabIndex = 1;
            this.labelLocation.Text = "Location";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 49);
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
            this.comboLocation.Location = new System.Drawing.Point(62, 19);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(149, 21);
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
            this.comboFaculty.Location = new System.Drawing.Point(62, 46);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new System.Drawing.Size(149, 21);
            this.comboFaculty.TabIndex = 0;
            this.comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            this.cRSETYPEBindingSource.DataSource = this.financialActivityReport;
            // 
            // PDFButton
            // 
            this.PDFButton.Enabled = false;
            this.PDFButton.Image = global::SelnoVel.Stars.Properties.Resources.PDFMERGE_16;
            this.PDFButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PDFButton.Location = new System.Drawing.Point(128, 233);
            this.PDFButton.Name = "PDFButton";
            this.PDFButton.Size = new System.Drawing.Size(75, 30);
            this.PDFButton.TabIndex = 7;
            this.PDFButton.Text = "PDF";
            this.PDFButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PDFButton.UseVisualStyleBackColor = true;
            this.PDFButton.Click += new System.EventHandler(this.PDFButton_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Enabled = false;
            this.PrintButton.Image = global::SelnoVel.Stars.Properties.Resources.PRINT_16;
            this.PrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PrintButton.Location = new System.Drawing.Point(47, 269);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(75, 30);
            this.PrintButton.TabIndex = 6;
            this.PrintButton.Text = "Print";
            this.PrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // ExcelButton
            // 
            this.ExcelButton.Image = global::SelnoVel.Stars.Properties.Resources.EXCELMERGE_16;
            this.ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelButton.Location = new System.Drawing.Point(47, 233);
            this.ExcelButton.Name = "ExcelButton";
            this.ExcelButton.Size = new System.Drawing.Size(75, 30);
            this.ExcelButton.TabIndex = 5;
            this.ExcelButton.Text = "Excel";
            this.ExcelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ExcelButton.UseVisualStyleBackColor = true;
            this.ExcelButton.Click += new System.EventHandler(this.ExcelButton_Click);
            // 
            // processingAnimationNoView
            // 
            this.processingAnimationNoView.BackColor = System.Drawing.Color.Transparent;
            this.processingAnimationNoView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimationNoView.ForeColor = System.Drawing.Color.Black;
            this.processingAnimationNoView.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
            this.processingAnimationNoView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.processingAnimationNoView.Location = new System.Drawing.Point(40, 185);
            this.processingAnimationNoView.Name = "processingAnimationNoView";
            this.processingAnimationNoView.Size = new System.Drawing.Size(171, 37);
            this.processingAnimationNoView.TabIndex = 4;
            this.processingAnimationNoView.Text = "Gathering data.";
            this.processingAnimationNoView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.processingAnimationNoView.Visible = false;
            // 
            // GoButton
            // 
            this.GoButton.Image = global::SelnoVel.Stars.Properties.Resources.arrow_tail;
            this.GoButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.GoButton.Location = new System.Drawing.Point(128, 269);
            this.GoButton.Name = "GoButton";
            this.GoButton.Size = new System.Drawing.Size(75, 30);
            this.GoButton.TabIndex = 2;
            this.GoButton.Text = "View";
            this.GoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.GoButton.UseVisualStyleBackColor = true;
            this.GoButton.Click += new System.EventHandler(this.GoButton_Click);
            // 
            // InvoiceDateFilterGroup
            // 
            this.InvoiceDateFilterGroup.Controls.Add(this.ToLabelReportArea);
            this.InvoiceDateFilterGroup.Controls.Add(this.InvoiceDatePrepPanel);
            this.InvoiceDateFilterGroup.Controls.Add(this.ToDate);
            this.InvoiceDateFilterGroup.Controls.Add(this.FromDate);
            this.InvoiceDateFilterGroup.Location = new System.Drawing.Point(12, 12);
            this.InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
            this.InvoiceDateFilterGroup.Size = new System.Drawing.Size(224, 85);
            this.InvoiceDateFilterGroup.TabIndex = 1;
            this.InvoiceDateFilterGroup.TabStop = false;
            this.InvoiceDateFilterGroup.Text = "Transaction Date";
            // 
            // ToLabelReportArea
            // 
            this.ToLabelReportArea.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ToLabelReportArea.AutoSize = true;
            this.ToLabelReportArea.Location = new System.Drawing.Point(114, 40);
            this.ToLabelReportArea.Name = "ToLabelReportArea";
            this.ToLabelReportArea.Size = new System.Drawing.Size(20, 13);
            this.ToLabelReportArea.TabIndex = 1;
            this.ToLabelReportArea.Text = "To";
            this.ToLabelReportArea.Visible = false;
            // 
            // InvoiceDatePrepPanel
            // 
            this.InvoiceDatePrepPanel.Controls.Add(this.label2);
            this.InvoiceDatePrepPanel.Controls.Add(this.label1);
            this.InvoiceDatePrepPanel.Location = new System.Drawing.Point(27, 19);
            this.InvoiceDatePrepPanel.Name = "InvoiceDatePrepPanel";
            this.InvoiceDatePrepPanel.Size = new System.Drawing.Size(41, 60);
            this.InvoiceDatePrepPanel.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "From";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 39);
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
            this.ToDate.Location = new System.Drawing.Point(68, 58);
            this.ToDate.Name = "ToDate";
            this.ToDate.Size = new System.Drawing.Size(129, 20);
            this.ToDate.TabIndex = 1;
            // 
            // FromDate
            // 
            this.FromDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FromDate.CustomFormat = "";
            this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDate.Location = new System.Drawing.Point(68, 19);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(129, 20);
            this.FromDate.TabIndex = 0;
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // p_CREDIT_DEBIT_FULL_REPORTTableAdapter1
            // 
            this.p_CREDIT_DEBIT_FULL_REPORTTableAdapter1.ClearBeforeFill = true;
            // 
            // p_CREDIT_REPORTTableAdapter1
            // 
            this.p_CREDIT_REPORTTableAdapter1.ClearBeforeFill = true;
            // 
            // p_DEBIT_REPORTTableAdapter1
            // 
            this.p_DEBIT_REPORTTableAdapter1.ClearBeforeFill = true;
            // 
            // creditDebitReport1
            // 
            this.creditDebitReport1.DataSetName = "CreditDebitReport";
            this.creditDebitReport1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FinancialActivityReportWindowSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(251, 341);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FinancialActivityReportWindowSummary";
            this.Text = "Debit And Credit Transfer Report";
            this.Shown += new System.EventHandler(this.FinancialActivityReportWindow_Shown);
            this.Resize += new System.EventHandler(this.FinancialActivityReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pFINANCIALACTIVITYREPORTBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.financialActivityReport)).EndInit();
            this.SetupPanel.ResumeLayout(false);
            this.progressPanel.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            this.InvoiceDateFilterGroup.ResumeLayout(false);
            this.InvoiceDateFilterGroup.PerformLayout();
            this.InvoiceDatePrepPanel.ResumeLayout(false);
            this.InvoiceDatePrepPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.creditDebitReport1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer ReportView;
        private UIThreadSafeBindingSource pFINANCIALACTIVITYREPORTBindingSource;
        private DataSets.FinancialActivityReport financialActivityReport;
        private DataSets.FinancialActivityReportTableAdapters.P_FINANCIAL_ACTIVITY_REPORTTableAdapter p_FINANCIAL_ACTIVITY_REPORTTableAdapter;
        private System.Windows.Forms.Label processingAnimation;
        private System.Windows.Forms.Panel SetupPanel;
        private System.Windows.Forms.GroupBox InvoiceDateFilterGroup;
        private System.Windows.Forms.Label ToLabelReportArea;
        private AdvancedDateTimePicker ToDate;
        private AdvancedDateTimePicker FromDate;
        private System.Windows.Forms.Button GoButton;
        private System.Windows.Forms.Label processingAnimationNoView;
        private System.Windows.Forms.Button PDFButton;
        private System.Windows.Forms.Button PrintButton;
        private System.Windows.Forms.Button ExcelButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel InvoiceDatePrepPanel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox comboFaculty;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private DataSets.FinancialActivityReportTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private System.Windows.Forms.Label label9;
        private DataSets.CreditDebitReportTableAdapters.P_CREDIT_DEBIT_FULL_REPORTTableAdapter p_CREDIT_DEBIT_FULL_REPORTTableAdapter1;
        private DataSets.CreditDebitReportTableAdapters.P_CREDIT_REPORTTableAdapter p_CREDIT_REPORTTableAdapter1;
        private DataSets.CreditDebitReportTableAdapters.P_DEBIT_REPORTTableAdapter p_DEBIT_REPORTTableAdapter1;
        private DataSets.CreditDebitReport creditDebitReport1;
    }
}
