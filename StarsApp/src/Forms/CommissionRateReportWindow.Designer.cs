using System.Windows.Forms;

namespace SelnoVel.Stars.Forms {
	partial class CommissionRateReportWindow {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommissionRateReportWindow));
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
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.radioOptionTuitionOnly = new System.Windows.Forms.RadioButton();
			this.radioOptionAllAsAll = new System.Windows.Forms.RadioButton();
			this.radioOptionAllAsTuition = new System.Windows.Forms.RadioButton();
			this.checkIncentives = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.comboLocation = new System.Windows.Forms.ComboBox();
			this.labelLocation = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.comboFaculty = new System.Windows.Forms.ComboBox();
			this.cRSETYPEBindingSource = new UIThreadSafeBindingSource(this.components);
			this.commissionRateReport = new SelnoVel.Stars.DataSets.CommissionRateReport();
			this.InvoiceDateFilterGroup = new System.Windows.Forms.GroupBox();
			this.EnrolPeriodPanel = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ToDate = new SelnoVel.Stars.AdvancedDateTimePicker();
			this.FromDate = new SelnoVel.Stars.AdvancedDateTimePicker();
			this.comboDateOption = new System.Windows.Forms.ComboBox();
			this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.CommissionRateReportTableAdapters.CRSE_TYPETableAdapter();
			this.TopSplit.Panel1.SuspendLayout();
			this.TopSplit.Panel2.SuspendLayout();
			this.TopSplit.SuspendLayout();
			this.MainSplit.Panel1.SuspendLayout();
			this.MainSplit.Panel2.SuspendLayout();
			this.MainSplit.SuspendLayout();
			this.SetupPanel.SuspendLayout();
			this.progressPanel.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.commissionRateReport)).BeginInit();
			this.InvoiceDateFilterGroup.SuspendLayout();
			this.EnrolPeriodPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// TopSplit
			// 
			this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
			this.TopSplit.Panel1.Controls.Add(this.SetupPanel);
			this.TopSplit.Panel2.Controls.Add(this.processingAnimation);
			this.TopSplit.Panel2.Controls.Add(this.ReportView);
			this.TopSplit.Panel2Collapsed = true;
			this.TopSplit.Size = new System.Drawing.Size(602, 403);
			this.TopSplit.SplitterWidth = 7;
			// 
			// MainSplit
			// 
			this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
			this.MainSplit.Size = new System.Drawing.Size(602, 436);
			this.MainSplit.SplitterDistance = 403;
			this.CloseButton.Location = new System.Drawing.Point(502, 0);
			this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
			this.CloseButton.Size = new System.Drawing.Size(100, 32);
			this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.StatusBar.Size = new System.Drawing.Size(502, 32);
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
			this.SetupPanel.Controls.Add(this.processingAnimationNoView);
			this.SetupPanel.Controls.Add(this.PDFButton);
			this.SetupPanel.Controls.Add(this.PrintButton);
			this.SetupPanel.Controls.Add(this.ExcelButton);
			this.SetupPanel.Controls.Add(this.PreviewButton);
			this.SetupPanel.Controls.Add(this.groupBox4);
			this.SetupPanel.Controls.Add(this.groupBox3);
			this.SetupPanel.Controls.Add(this.InvoiceDateFilterGroup);
			this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SetupPanel.Location = new System.Drawing.Point(0, 0);
			this.SetupPanel.Margin = new System.Windows.Forms.Padding(4);
			this.SetupPanel.Name = "SetupPanel";
			this.SetupPanel.Size = new System.Drawing.Size(602, 403);
			this.SetupPanel.TabIndex = 1;
			// 
			// progressPanel
			// 
			this.progressPanel.Controls.Add(this.excelProgress1);
			this.progressPanel.Controls.Add(this.label9);
			this.progressPanel.Location = new System.Drawing.Point(199, 303);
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
			// processingAnimationNoView
			// 
			this.processingAnimationNoView.BackColor = System.Drawing.Color.Transparent;
			this.processingAnimationNoView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.processingAnimationNoView.ForeColor = System.Drawing.Color.Black;
			this.processingAnimationNoView.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
			this.processingAnimationNoView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.processingAnimationNoView.Location = new System.Drawing.Point(187, 303);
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
			this.PDFButton.Location = new System.Drawing.Point(197, 352);
			this.PDFButton.Margin = new System.Windows.Forms.Padding(4);
			this.PDFButton.Name = "PDFButton";
			this.PDFButton.Size = new System.Drawing.Size(100, 37);
			this.PDFButton.TabIndex = 2;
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
			this.PrintButton.Location = new System.Drawing.Point(305, 352);
			this.PrintButton.Margin = new System.Windows.Forms.Padding(4);
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Size = new System.Drawing.Size(100, 37);
			this.PrintButton.TabIndex = 2;
			this.PrintButton.Text = "Print";
			this.PrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.PrintButton.UseVisualStyleBackColor = true;
			this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
			// 
			// ExcelButton
			// 
			this.ExcelButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.ExcelButton.Image = global::SelnoVel.Stars.Properties.Resources.EXCELMERGE_16;
			this.ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ExcelButton.Location = new System.Drawing.Point(89, 352);
			this.ExcelButton.Margin = new System.Windows.Forms.Padding(4);
			this.ExcelButton.Name = "ExcelButton";
			this.ExcelButton.Size = new System.Drawing.Size(100, 37);
			this.ExcelButton.TabIndex = 2;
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
			this.PreviewButton.Location = new System.Drawing.Point(413, 352);
			this.PreviewButton.Margin = new System.Windows.Forms.Padding(4);
			this.PreviewButton.Name = "PreviewButton";
			this.PreviewButton.Size = new System.Drawing.Size(100, 37);
			this.PreviewButton.TabIndex = 2;
			this.PreviewButton.Text = "View";
			this.PreviewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.PreviewButton.UseVisualStyleBackColor = true;
			this.PreviewButton.Click += new System.EventHandler(this.ViewButton_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.radioOptionTuitionOnly);
			this.groupBox4.Controls.Add(this.radioOptionAllAsAll);
			this.groupBox4.Controls.Add(this.radioOptionAllAsTuition);
			this.groupBox4.Controls.Add(this.checkIncentives);
			this.groupBox4.Location = new System.Drawing.Point(269, 15);
			this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox4.Size = new System.Drawing.Size(320, 165);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Options";
			// 
			// radioOptionTuitionOnly
			// 
			this.radioOptionTuitionOnly.AutoSize = true;
			this.radioOptionTuitionOnly.Location = new System.Drawing.Point(7, 77);
			this.radioOptionTuitionOnly.Name = "radioOptionTuitionOnly";
			this.radioOptionTuitionOnly.Size = new System.Drawing.Size(179, 21);
			this.radioOptionTuitionOnly.TabIndex = 4;
			this.radioOptionTuitionOnly.Text = "Tuition commission only";
			this.radioOptionTuitionOnly.UseVisualStyleBackColor = true;
			// 
			// radioOptionAllAsAll
			// 
			this.radioOptionAllAsAll.AutoSize = true;
			this.radioOptionAllAsAll.Location = new System.Drawing.Point(7, 50);
			this.radioOptionAllAsAll.Name = "radioOptionAllAsAll";
			this.radioOptionAllAsAll.Size = new System.Drawing.Size(271, 21);
			this.radioOptionAllAsAll.TabIndex = 4;
			this.radioOptionAllAsAll.Text = "All commission as % of applicable fees";
			this.radioOptionAllAsAll.UseVisualStyleBackColor = true;
			// 
			// radioOptionAllAsTuition
			// 
			this.radioOptionAllAsTuition.AutoSize = true;
			this.radioOptionAllAsTuition.Checked = true;
			this.radioOptionAllAsTuition.Location = new System.Drawing.Point(7, 23);
			this.radioOptionAllAsTuition.Name = "radioOptionAllAsTuition";
			this.radioOptionAllAsTuition.Size = new System.Drawing.Size(238, 21);
			this.radioOptionAllAsTuition.TabIndex = 4;
			this.radioOptionAllAsTuition.TabStop = true;
			this.radioOptionAllAsTuition.Text = "All commission as % of tuition fee";
			this.radioOptionAllAsTuition.UseVisualStyleBackColor = true;
			// 
			// checkIncentives
			// 
			this.checkIncentives.AutoSize = true;
			this.checkIncentives.Checked = true;
			this.checkIncentives.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkIncentives.Location = new System.Drawing.Point(8, 124);
			this.checkIncentives.Margin = new System.Windows.Forms.Padding(4);
			this.checkIncentives.Name = "checkIncentives";
			this.checkIncentives.Size = new System.Drawing.Size(142, 21);
			this.checkIncentives.TabIndex = 3;
			this.checkIncentives.Text = "Include Incentives";
			this.checkIncentives.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.comboLocation);
			this.groupBox3.Controls.Add(this.labelLocation);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.comboFaculty);
			this.groupBox3.Location = new System.Drawing.Point(19, 187);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox3.Size = new System.Drawing.Size(570, 97);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Additional Filters";
			// 
			// comboLocation
			// 
			this.comboLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLocation.FormattingEnabled = true;
			this.comboLocation.Location = new System.Drawing.Point(80, 23);
			this.comboLocation.Margin = new System.Windows.Forms.Padding(4);
			this.comboLocation.Name = "comboLocation";
			this.comboLocation.Size = new System.Drawing.Size(462, 24);
			this.comboLocation.TabIndex = 2;
			this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
			// 
			// labelLocation
			// 
			this.labelLocation.AutoSize = true;
			this.labelLocation.Location = new System.Drawing.Point(8, 27);
			this.labelLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelLocation.Name = "labelLocation";
			this.labelLocation.Size = new System.Drawing.Size(62, 17);
			this.labelLocation.TabIndex = 1;
			this.labelLocation.Text = "Location";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(17, 60);
			this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 17);
			this.label3.TabIndex = 1;
			this.label3.Text = "Faculty";
			// 
			// comboFaculty
			// 
			this.comboFaculty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboFaculty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboFaculty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboFaculty.DataSource = this.cRSETYPEBindingSource;
			this.comboFaculty.DisplayMember = "CRT_NAME";
			this.comboFaculty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboFaculty.FormattingEnabled = true;
			this.comboFaculty.Location = new System.Drawing.Point(80, 57);
			this.comboFaculty.Margin = new System.Windows.Forms.Padding(4);
			this.comboFaculty.Name = "comboFaculty";
			this.comboFaculty.Size = new System.Drawing.Size(462, 24);
			this.comboFaculty.TabIndex = 0;
			this.comboFaculty.ValueMember = "CRT_NO";
			// 
			// cRSETYPEBindingSource
			// 
			this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
			this.cRSETYPEBindingSource.DataSource = this.commissionRateReport;
			// 
			// commissionRateReport
			// 
			this.commissionRateReport.DataSetName = "CommissionRateReport";
			this.commissionRateReport.EnforceConstraints = false;
			this.commissionRateReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// InvoiceDateFilterGroup
			// 
			this.InvoiceDateFilterGroup.Controls.Add(this.EnrolPeriodPanel);
			this.InvoiceDateFilterGroup.Controls.Add(this.comboDateOption);
			this.InvoiceDateFilterGroup.Location = new System.Drawing.Point(16, 15);
			this.InvoiceDateFilterGroup.Margin = new System.Windows.Forms.Padding(4);
			this.InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
			this.InvoiceDateFilterGroup.Padding = new System.Windows.Forms.Padding(4);
			this.InvoiceDateFilterGroup.Size = new System.Drawing.Size(236, 164);
			this.InvoiceDateFilterGroup.TabIndex = 1;
			this.InvoiceDateFilterGroup.TabStop = false;
			this.InvoiceDateFilterGroup.Text = "Date Period";
			// 
			// EnrolPeriodPanel
			// 
			this.EnrolPeriodPanel.Controls.Add(this.label2);
			this.EnrolPeriodPanel.Controls.Add(this.label1);
			this.EnrolPeriodPanel.Controls.Add(this.ToDate);
			this.EnrolPeriodPanel.Controls.Add(this.FromDate);
			this.EnrolPeriodPanel.Location = new System.Drawing.Point(11, 59);
			this.EnrolPeriodPanel.Margin = new System.Windows.Forms.Padding(4);
			this.EnrolPeriodPanel.Name = "EnrolPeriodPanel";
			this.EnrolPeriodPanel.Size = new System.Drawing.Size(217, 64);
			this.EnrolPeriodPanel.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 9);
			this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 17);
			this.label2.TabIndex = 1;
			this.label2.Text = "From";
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 41);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(25, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "To";
			// 
			// ToDate
			// 
			this.ToDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.ToDate.Location = new System.Drawing.Point(49, 36);
			this.ToDate.Margin = new System.Windows.Forms.Padding(4);
			this.ToDate.Name = "ToDate";
			this.ToDate.Size = new System.Drawing.Size(152, 22);
			this.ToDate.TabIndex = 1;
			// 
			// FromDate
			// 
			this.FromDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.FromDate.CustomFormat = "\'\'";
			this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.FromDate.Location = new System.Drawing.Point(49, 4);
			this.FromDate.Margin = new System.Windows.Forms.Padding(4);
			this.FromDate.Name = "FromDate";
			this.FromDate.Size = new System.Drawing.Size(152, 22);
			this.FromDate.TabIndex = 0;
			// 
			// comboDateOption
			// 
			this.comboDateOption.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboDateOption.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboDateOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDateOption.FormattingEnabled = true;
			this.comboDateOption.Location = new System.Drawing.Point(11, 22);
			this.comboDateOption.Margin = new System.Windows.Forms.Padding(4);
			this.comboDateOption.Name = "comboDateOption";
			this.comboDateOption.Size = new System.Drawing.Size(216, 24);
			this.comboDateOption.TabIndex = 0;
			// 
			// cRSE_TYPETableAdapter
			// 
			this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
			// 
			// CommissionRateReportWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.ClientSize = new System.Drawing.Size(602, 436);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "CommissionRateReportWindow";
			this.Text = "Average Commission Rate Report";
			this.Shown += new System.EventHandler(this.CommissionRateReportWindow_Shown);
			this.Resize += new System.EventHandler(this.CommissionRateReportWindow_Resize);
			this.TopSplit.Panel1.ResumeLayout(false);
			this.TopSplit.Panel2.ResumeLayout(false);
			this.TopSplit.ResumeLayout(false);
			this.MainSplit.Panel1.ResumeLayout(false);
			this.MainSplit.Panel2.ResumeLayout(false);
			this.MainSplit.ResumeLayout(false);
			this.SetupPanel.ResumeLayout(false);
			this.progressPanel.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.commissionRateReport)).EndInit();
			this.InvoiceDateFilterGroup.ResumeLayout(false);
			this.EnrolPeriodPanel.ResumeLayout(false);
			this.EnrolPeriodPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		private Microsoft.Reporting.WinForms.ReportViewer ReportView;
		private System.Windows.Forms.Label processingAnimation;
		private System.Windows.Forms.Panel SetupPanel;
		private System.Windows.Forms.GroupBox InvoiceDateFilterGroup;
		private System.Windows.Forms.Label label1;
		private AdvancedDateTimePicker ToDate;
		private AdvancedDateTimePicker FromDate;
		private System.Windows.Forms.Button PreviewButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox comboFaculty;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button PrintButton;
		private System.Windows.Forms.Button ExcelButton;
		private System.Windows.Forms.Label processingAnimationNoView;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button PDFButton;
		private System.Windows.Forms.Panel EnrolPeriodPanel;
		private System.Windows.Forms.ComboBox comboDateOption;
		private System.Windows.Forms.ComboBox comboLocation;
		private System.Windows.Forms.Label labelLocation;
		private BindingSource p_COMMISSION_RATE_REPORTBindingSource;
		private SelnoVel.Stars.DataSets.CommissionRateReport commissionRateReport;
		private UIThreadSafeBindingSource cRSETYPEBindingSource;
		private SelnoVel.Stars.DataSets.CommissionRateReportTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
		private System.Windows.Forms.Panel progressPanel;
		private BackgroundProgressBar excelProgress1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox checkIncentives;
		private System.Windows.Forms.RadioButton radioOptionTuitionOnly;
		private System.Windows.Forms.RadioButton radioOptionAllAsAll;
		private System.Windows.Forms.RadioButton radioOptionAllAsTuition;
	}
}
