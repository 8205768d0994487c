namespace SelnoVel.Stars.Forms
{
    partial class HomestayReportWindow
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

        private void InitializeComponent()
        {
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomestayReportWindow));
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.processingAnimation = new System.Windows.Forms.Label();
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.excelProgress1 = new BackgroundProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboAirportSearchOption = new System.Windows.Forms.ComboBox();
            this.checkAirport = new System.Windows.Forms.CheckBox();
            this.groupAdditionalFilters = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.processingAnimationNoView = new System.Windows.Forms.Label();
            this.PDFButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.ExcelButton = new System.Windows.Forms.Button();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.InvoiceDateFilterGroup = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkShowAddressAnyway = new System.Windows.Forms.CheckBox();
            this.checkAllEnrols = new System.Windows.Forms.CheckBox();
            this.checkHomestay = new System.Windows.Forms.CheckBox();
            this.EnrolPeriodPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ToDate = new AdvancedDateTimePicker();
            this.FromDate = new AdvancedDateTimePicker();
            this.comboPlacementStatus = new System.Windows.Forms.ComboBox();
            this.comboStatus = new System.Windows.Forms.ComboBox();
            this.homestayReport = new SelnoVel.Stars.DataSets.HomestayReport();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupAdditionalFilters.SuspendLayout();
            this.InvoiceDateFilterGroup.SuspendLayout();
            this.EnrolPeriodPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.homestayReport)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
            this.TopSplit.Panel1.Controls.Add(this.SetupPanel);
            this.TopSplit.Panel2.Controls.Add(this.processingAnimation);
            this.TopSplit.Panel2.Controls.Add(this.ReportView);
            this.TopSplit.Panel2Collapsed = true;
            this.TopSplit.Size = new System.Drawing.Size(665, 385);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(665, 418);
            this.MainSplit.SplitterDistance = 385;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(565, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(565, 32);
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
            this.SetupPanel.Controls.Add(this.groupBox1);
            this.SetupPanel.Controls.Add(this.groupAdditionalFilters);
            this.SetupPanel.Controls.Add(this.processingAnimationNoView);
            this.SetupPanel.Controls.Add(this.PDFButton);
            this.SetupPanel.Controls.Add(this.PrintButton);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Controls.Add(this.PreviewButton);
            this.SetupPanel.Controls.Add(this.InvoiceDateFilterGroup);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Margin = new System.Windows.Forms.Padding(4);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(665, 385);
            this.SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(228, 284);
            this.progressPanel.Margin = new System.Windows.Forms.Padding(4);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(208, 42);
            this.progressPanel.TabIndex = 6;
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboAirportSearchOption);
            this.groupBox1.Controls.Add(this.checkAirport);
            this.groupBox1.Location = new System.Drawing.Point(340, 41);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(315, 78);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Airport Transfer";
            // 
            // comboAirportSearchOption
            // 
            this.comboAirportSearchOption.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboAirportSearchOption.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboAirportSearchOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAirportSearchOption.FormattingEnabled = true;
            this.comboAirportSearchOption.Location = new System.Drawing.Point(80, 44);
            this.comboAirportSearchOption.Margin = new System.Windows.Forms.Padding(4);
            this.comboAirportSearchOption.Name = "comboAirportSearchOption";
            this.comboAirportSearchOption.Size = new System.Drawing.Size(215, 24);
            this.comboAirportSearchOption.TabIndex = 0;
            this.comboAirportSearchOption.Enter += new System.EventHandler(this.comboAirportSearchOption_Enter);
            // 
            // checkAirport
            // 
            this.checkAirport.AutoSize = true;
            this.checkAirport.Checked = true;
            this.checkAirport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAirport.Location = new System.Drawing.Point(16, 23);
            this.checkAirport.Margin = new System.Windows.Forms.Padding(4);
            this.checkAirport.Name = "checkAirport";
            this.checkAirport.Size = new System.Drawing.Size(219, 21);
            this.checkAirport.TabIndex = 3;
            this.checkAirport.Text = "Show Airport Transfer Details:";
            this.checkAirport.UseVisualStyleBackColor = true;
            // 
            // groupAdditionalFilters
            // 
            this.groupAdditionalFilters.Controls.Add(this.label8);
            this.groupAdditionalFilters.Controls.Add(this.comboLocation);
            this.groupAdditionalFilters.Location = new System.Drawing.Point(340, 149);
            this.groupAdditionalFilters.Margin = new System.Windows.Forms.Padding(4);
            this.groupAdditionalFilters.Name = "groupAdditionalFilters";
            this.groupAdditionalFilters.Padding = new System.Windows.Forms.Padding(4);
            this.groupAdditionalFilters.Size = new System.Drawing.Size(315, 64);
            this.groupAdditionalFilters.TabIndex = 4;
            this.groupAdditionalFilters.TabStop = false;
            this.groupAdditionalFilters.Text = "Additional Filters";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 30);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 17);
            this.label8.TabIndex = 1;
            this.label8.Text = "Location";
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(80, 26);
            this.comboLocation.Margin = new System.Windows.Forms.Padding(4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(215, 24);
            this.comboLocation.TabIndex = 0;
            // 
            // processingAnimationNoView
            // 
            this.processingAnimationNoView.BackColor = System.Drawing.Color.Transparent;
            this.processingAnimationNoView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimationNoView.ForeColor = System.Drawing.Color.Black;
            this.processingAnimationNoView.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
            this.processingAnimationNoView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.processingAnimationNoView.Location = new System.Drawing.Point(219, 284);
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
            this.PDFButton.Location = new System.Drawing.Point(228, 334);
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
            this.PrintButton.Location = new System.Drawing.Point(336, 334);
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
            this.ExcelButton.Location = new System.Drawing.Point(120, 334);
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
            this.PreviewButton.Location = new System.Drawing.Point(444, 334);
            this.PreviewButton.Margin = new System.Windows.Forms.Padding(4);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(100, 37);
            this.PreviewButton.TabIndex = 2;
            this.PreviewButton.Text = "View";
            this.PreviewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // InvoiceDateFilterGroup
            // 
            this.InvoiceDateFilterGroup.Controls.Add(this.label4);
            this.InvoiceDateFilterGroup.Controls.Add(this.label3);
            this.InvoiceDateFilterGroup.Controls.Add(this.checkShowAddressAnyway);
            this.InvoiceDateFilterGroup.Controls.Add(this.checkAllEnrols);
            this.InvoiceDateFilterGroup.Controls.Add(this.checkHomestay);
            this.InvoiceDateFilterGroup.Controls.Add(this.EnrolPeriodPanel);
            this.InvoiceDateFilterGroup.Controls.Add(this.comboPlacementStatus);
            this.InvoiceDateFilterGroup.Controls.Add(this.comboStatus);
            this.InvoiceDateFilterGroup.Location = new System.Drawing.Point(16, 15);
            this.InvoiceDateFilterGroup.Margin = new System.Windows.Forms.Padding(4);
            this.InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
            this.InvoiceDateFilterGroup.Padding = new System.Windows.Forms.Padding(4);
            this.InvoiceDateFilterGroup.Size = new System.Drawing.Size(313, 257);
            this.InvoiceDateFilterGroup.TabIndex = 1;
            this.InvoiceDateFilterGroup.TabStop = false;
            this.InvoiceDateFilterGroup.Text = "Options";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 30);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "Status";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 63);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 17);
            this.label3.TabIndex = 6;
            this.label3.Text = "Dates";
            // 
            // checkShowAddressAnyway
            // 
            this.checkShowAddressAnyway.AutoSize = true;
            this.checkShowAddressAnyway.Location = new System.Drawing.Point(24, 222);
            this.checkShowAddressAnyway.Margin = new System.Windows.Forms.Padding(4);
            this.checkShowAddressAnyway.Name = "checkShowAddressAnyway";
            this.checkShowAddressAnyway.Size = new System.Drawing.Size(264, 21);
            this.checkShowAddressAnyway.TabIndex = 3;
            this.checkShowAddressAnyway.Text = "Leave space to write address if blank";
            this.checkShowAddressAnyway.UseVisualStyleBackColor = true;
            // 
            // checkAllEnrols
            // 
            this.checkAllEnrols.AutoSize = true;
            this.checkAllEnrols.Location = new System.Drawing.Point(48, 193);
            this.checkAllEnrols.Margin = new System.Windows.Forms.Padding(4);
            this.checkAllEnrols.Name = "checkAllEnrols";
            this.checkAllEnrols.Size = new System.Drawing.Size(220, 21);
            this.checkAllEnrols.TabIndex = 3;
            this.checkAllEnrols.Text = "Include ALL Enrolled Students";
            this.checkAllEnrols.UseVisualStyleBackColor = true;
            // 
            // checkHomestay
            // 
            this.checkHomestay.AutoSize = true;
            this.checkHomestay.Checked = true;
            this.checkHomestay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkHomestay.Location = new System.Drawing.Point(48, 165);
            this.checkHomestay.Margin = new System.Windows.Forms.Padding(4);
            this.checkHomestay.Name = "checkHomestay";
            this.checkHomestay.Size = new System.Drawing.Size(209, 21);
            this.checkHomestay.TabIndex = 3;
            this.checkHomestay.Text = "Show Accommodation Notes";
            this.checkHomestay.UseVisualStyleBackColor = true;
            // 
            // EnrolPeriodPanel
            // 
            this.EnrolPeriodPanel.Controls.Add(this.label2);
            this.EnrolPeriodPanel.Controls.Add(this.label1);
            this.EnrolPeriodPanel.Controls.Add(this.ToDate);
            this.EnrolPeriodPanel.Controls.Add(this.FromDate);
            this.EnrolPeriodPanel.Location = new System.Drawing.Point(45, 94);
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
            this.FromDate.CustomFormat = "";
            this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDate.Location = new System.Drawing.Point(49, 4);
            this.FromDate.Margin = new System.Windows.Forms.Padding(4);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(152, 22);
            this.FromDate.TabIndex = 0;
            // 
            // comboPlacementStatus
            // 
            this.comboPlacementStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboPlacementStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboPlacementStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPlacementStatus.FormattingEnabled = true;
            this.comboPlacementStatus.Location = new System.Drawing.Point(81, 26);
            this.comboPlacementStatus.Margin = new System.Windows.Forms.Padding(4);
            this.comboPlacementStatus.Name = "comboPlacementStatus";
            this.comboPlacementStatus.Size = new System.Drawing.Size(201, 24);
            this.comboPlacementStatus.TabIndex = 0;
            this.comboPlacementStatus.SelectedIndexChanged += new System.EventHandler(this.comboStatus_SelectedIndexChanged);
            // 
            // comboStatus
            // 
            this.comboStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStatus.FormattingEnabled = true;
            this.comboStatus.Location = new System.Drawing.Point(81, 59);
            this.comboStatus.Margin = new System.Windows.Forms.Padding(4);
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.Size = new System.Drawing.Size(201, 24);
            this.comboStatus.TabIndex = 0;
            this.comboStatus.SelectedIndexChanged += new System.EventHandler(this.comboStatus_SelectedIndexChanged);
            // 
            // homestayReport
            // 
            this.homestayReport.DataSetName = "HomestayReport";
            this.homestayReport.EnforceConstraints = false;
            this.homestayReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // HomestayReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(665, 418);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "HomestayReportWindow";
            this.Text = "Accommodation Report";
            this.Shown += new System.EventHandler(this.HomestayReportWindow_Shown);
            this.Resize += new System.EventHandler(this.HomestayReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.progressPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupAdditionalFilters.ResumeLayout(false);
            this.groupAdditionalFilters.PerformLayout();
            this.InvoiceDateFilterGroup.ResumeLayout(false);
            this.InvoiceDateFilterGroup.PerformLayout();
            this.EnrolPeriodPanel.ResumeLayout(false);
            this.EnrolPeriodPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.homestayReport)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label processingAnimation;
        private System.Windows.Forms.Panel SetupPanel;
        private System.Windows.Forms.GroupBox InvoiceDateFilterGroup;
        private System.Windows.Forms.Label label1;
        private AdvancedDateTimePicker ToDate;
        private AdvancedDateTimePicker FromDate;
        private System.Windows.Forms.Button PreviewButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button PrintButton;
        private System.Windows.Forms.Button ExcelButton;
        private System.Windows.Forms.Label processingAnimationNoView;
        private System.Windows.Forms.Button PDFButton;
        private System.Windows.Forms.Panel EnrolPeriodPanel;
        private System.Windows.Forms.ComboBox comboStatus;
        private SelnoVel.Stars.DataSets.HomestayReport homestayReport;
        private System.Windows.Forms.CheckBox checkHomestay;
        private System.Windows.Forms.CheckBox checkAirport;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboAirportSearchOption;
        private System.Windows.Forms.GroupBox groupAdditionalFilters;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboPlacementStatus;
        private System.Windows.Forms.CheckBox checkAllEnrols;
        private System.Windows.Forms.CheckBox checkShowAddressAnyway;
    }
}
