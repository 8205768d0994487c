namespace SelnoVel.Stars.Forms
{
    partial class IncomeSummaryReportWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncomeSummaryReportWindow));
            this.pINCOMESUMMARYREPORTBindingSource = new UIThreadSafeBindingSource(this.components);
            this.incomeSummaryReport = new SelnoVel.Stars.DataSets.IncomeSummaryReport();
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FeeOther = new System.Windows.Forms.CheckBox();
            this.FeeAccomArr = new System.Windows.Forms.CheckBox();
            this.FeeAccomPay = new System.Windows.Forms.CheckBox();
            this.FeeAirport = new System.Windows.Forms.CheckBox();
            this.FeeAgent = new System.Windows.Forms.CheckBox();
            this.FeeInsurance = new System.Windows.Forms.CheckBox();
            this.FeeTuition = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.GroupAgent = new System.Windows.Forms.RadioButton();
            this.GroupCountry = new System.Windows.Forms.RadioButton();
            this.GroupFaculty = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.comboFaculty = new System.Windows.Forms.ComboBox();
            this.cRSETYPEBindingSource = new UIThreadSafeBindingSource(this.components);
            this.InvoiceDateFilterGroup = new System.Windows.Forms.GroupBox();
            this.EnrolPeriodPanel = new System.Windows.Forms.Panel();
            this.NumMonths = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.FromDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.IncomeSummaryReportTableAdapters.CRSE_TYPETableAdapter();
            this.p_INCOME_SUMMARY_REPORTTableAdapter = new SelnoVel.Stars.DataSets.IncomeSummaryReportTableAdapters.P_INCOME_SUMMARY_REPORTTableAdapter();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pINCOMESUMMARYREPORTBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.incomeSummaryReport)).BeginInit();
            this.SetupPanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            this.InvoiceDateFilterGroup.SuspendLayout();
            this.EnrolPeriodPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumMonths)).BeginInit();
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
            this.TopSplit.Size = new System.Drawing.Size(398, 353);
            // 
            // MainSplit
            // 
            this.MainSplit.Size = new System.Drawing.Size(398, 386);
            this.MainSplit.SplitterDistance = 353;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(323, 0);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Size = new System.Drawing.Size(323, 32);
            // 
            // pINCOMESUMMARYREPORTBindingSource
            // 
            this.pINCOMESUMMARYREPORTBindingSource.DataMember = "P_INCOME_SUMMARY_REPORT";
            this.pINCOMESUMMARYREPORTBindingSource.DataSource = this.incomeSummaryReport;
            // 
            // incomeSummaryReport
            // 
            this.incomeSummaryReport.DataSetName = "IncomeSummaryReport";
            this.incomeSummaryReport.EnforceConstraints = false;
            this.incomeSummaryReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ReportView
            // 
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            reportDataSource1.Name = "IncomeSummaryReport_P_INCOME_SUMMARY_REPORT";
            reportDataSource1.Value = this.pINCOMESUMMARYREPORTBindingSource;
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
            this.SetupPanel.Controls.Add(this.groupBox2);
            this.SetupPanel.Controls.Add(this.groupBox4);
            this.SetupPanel.Controls.Add(this.groupBox3);
            this.SetupPanel.Controls.Add(this.InvoiceDateFilterGroup);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(398, 353);
            this.SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(121, 272);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(156, 34);
            this.progressPanel.TabIndex = 5;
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
            this.processingAnimationNoView.Location = new System.Drawing.Point(114, 272);
            this.processingAnimationNoView.Name = "processingAnimationNoView";
            this.processingAnimationNoView.Size = new System.Drawing.Size(171, 37);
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
            this.PDFButton.Location = new System.Drawing.Point(121, 312);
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
            this.PrintButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PrintButton.Image = global::SelnoVel.Stars.Properties.Resources.PRINT_16;
            this.PrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PrintButton.Location = new System.Drawing.Point(202, 312);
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
            this.ExcelButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ExcelButton.Image = global::SelnoVel.Stars.Properties.Resources.EXCELMERGE_16;
            this.ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelButton.Location = new System.Drawing.Point(40, 312);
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
            this.PreviewButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PreviewButton.Image = global::SelnoVel.Stars.Properties.Resources.arrow_tail;
            this.PreviewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PreviewButton.Location = new System.Drawing.Point(283, 312);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(75, 30);
            this.PreviewButton.TabIndex = 2;
            this.PreviewButton.Text = "View";
            this.PreviewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.FeeOther);
            this.groupBox2.Controls.Add(this.FeeAccomArr);
            this.groupBox2.Controls.Add(this.FeeAccomPay);
            this.groupBox2.Controls.Add(this.FeeAirport);
            this.groupBox2.Controls.Add(this.FeeAgent);
            this.groupBox2.Controls.Add(this.FeeInsurance);
            this.groupBox2.Controls.Add(this.FeeTuition);
            this.groupBox2.Location = new System.Drawing.Point(199, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(187, 169);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Fee Types";
            // 
            // FeeOther
            // 
            this.FeeOther.AutoSize = true;
            this.FeeOther.Checked = true;
            this.FeeOther.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FeeOther.Location = new System.Drawing.Point(9, 137);
            this.FeeOther.Name = "FeeOther";
            this.FeeOther.Size = new System.Drawing.Size(52, 17);
            this.FeeOther.TabIndex = 0;
            this.FeeOther.Text = "Other";
            this.FeeOther.UseVisualStyleBackColor = true;
            // 
            // FeeAccomArr
            // 
            this.FeeAccomArr.AutoSize = true;
            this.FeeAccomArr.Checked = true;
            this.FeeAccomArr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FeeAccomArr.Location = new System.Drawing.Point(9, 79);
            this.FeeAccomArr.Name = "FeeAccomArr";
            this.FeeAccomArr.Size = new System.Drawing.Size(165, 17);
            this.FeeAccomArr.TabIndex = 0;
            this.FeeAccomArr.Text = "Accommodation Arrangement";
            this.FeeAccomArr.UseVisualStyleBackColor = true;
            // 
            // FeeAccomPay
            // 
            this.FeeAccomPay.AutoSize = true;
            this.FeeAccomPay.Checked = true;
            this.FeeAccomPay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FeeAccomPay.Location = new System.Drawing.Point(9, 98);
            this.FeeAccomPay.Name = "FeeAccomPay";
            this.FeeAccomPay.Size = new System.Drawing.Size(146, 17);
            this.FeeAccomPay.TabIndex = 0;
            this.FeeAccomPay.Text = "Accommodation Payment";
            this.FeeAccomPay.UseVisualStyleBackColor = true;
            // 
            // FeeAirport
            // 
            this.FeeAirport.AutoSize = true;
            this.FeeAirport.Checked = true;
            this.FeeAirport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FeeAirport.Location = new System.Drawing.Point(9, 117);
            this.FeeAirport.Name = "FeeAirport";
            this.FeeAirport.Size = new System.Drawing.Size(92, 17);
            this.FeeAirport.TabIndex = 0;
            this.FeeAirport.Text = "Airport Pickup";
            this.FeeAirport.UseVisualStyleBackColor = true;
            // 
            // FeeAgent
            // 
            this.FeeAgent.AutoSize = true;
            this.FeeAgent.Checked = true;
            this.FeeAgent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FeeAgent.Location = new System.Drawing.Point(9, 41);
            this.FeeAgent.Name = "FeeAgent";
            this.FeeAgent.Size = new System.Drawing.Size(112, 17);
            this.FeeAgent.TabIndex = 0;
            this.FeeAgent.Text = "Agent Commission";
            this.FeeAgent.UseVisualStyleBackColor = true;
            // 
            // FeeInsurance
            // 
            this.FeeInsurance.AutoSize = true;
            this.FeeInsurance.Checked = true;
            this.FeeInsurance.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FeeInsurance.Location = new System.Drawing.Point(9, 60);
            this.FeeInsurance.Name = "FeeInsurance";
            this.FeeInsurance.Size = new System.Drawing.Size(73, 17);
            this.FeeInsurance.TabIndex = 0;
            this.FeeInsurance.Text = "Insurance";
            this.FeeInsurance.UseVisualStyleBackColor = true;
            // 
            // FeeTuition
            // 
            this.FeeTuition.AutoSize = true;
            this.FeeTuition.Checked = true;
            this.FeeTuition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FeeTuition.Location = new System.Drawing.Point(9, 22);
            this.FeeTuition.Name = "FeeTuition";
            this.FeeTuition.Size = new System.Drawing.Size(58, 17);
            this.FeeTuition.TabIndex = 0;
            this.FeeTuition.Text = "Tuition";
            this.FeeTuition.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.GroupAgent);
            this.groupBox4.Controls.Add(this.GroupCountry);
            this.groupBox4.Controls.Add(this.GroupFaculty);
            this.groupBox4.Location = new System.Drawing.Point(12, 95);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(179, 86);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Grouping";
            // 
            // GroupAgent
            // 
            this.GroupAgent.AutoSize = true;
            this.GroupAgent.Location = new System.Drawing.Point(59, 60);
            this.GroupAgent.Name = "GroupAgent";
            this.GroupAgent.Size = new System.Drawing.Size(53, 17);
            this.GroupAgent.TabIndex = 0;
            this.GroupAgent.Text = "Agent";
            this.GroupAgent.UseVisualStyleBackColor = true;
            // 
            // GroupCountry
            // 
            this.GroupCountry.AutoSize = true;
            this.GroupCountry.Location = new System.Drawing.Point(59, 38);
            this.GroupCountry.Name = "GroupCountry";
            this.GroupCountry.Size = new System.Drawing.Size(61, 17);
            this.GroupCountry.TabIndex = 0;
            this.GroupCountry.Text = "Country";
            this.GroupCountry.UseVisualStyleBackColor = true;
            // 
            // GroupFaculty
            // 
            this.GroupFaculty.AutoSize = true;
            this.GroupFaculty.Checked = true;
            this.GroupFaculty.Location = new System.Drawing.Point(59, 15);
            this.GroupFaculty.Name = "GroupFaculty";
            this.GroupFaculty.Size = new System.Drawing.Size(59, 17);
            this.GroupFaculty.TabIndex = 0;
            this.GroupFaculty.TabStop = true;
            this.GroupFaculty.Text = "Faculty";
            this.GroupFaculty.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelLocation);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.comboLocation);
            this.groupBox3.Controls.Add(this.comboFaculty);
            this.groupBox3.Location = new System.Drawing.Point(10, 187);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(376, 75);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Additional Filters";
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(5, 21);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(48, 13);
            this.labelLocation.TabIndex = 1;
            this.labelLocation.Text = "Location";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 48);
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
            this.comboLocation.Location = new System.Drawing.Point(56, 18);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(307, 21);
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
            this.comboFaculty.Location = new System.Drawing.Point(56, 45);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new System.Drawing.Size(307, 21);
            this.comboFaculty.TabIndex = 0;
            this.comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            this.cRSETYPEBindingSource.DataSource = this.incomeSummaryReport;
            // 
            // InvoiceDateFilterGroup
            // 
            this.InvoiceDateFilterGroup.Controls.Add(this.EnrolPeriodPanel);
            this.InvoiceDateFilterGroup.Location = new System.Drawing.Point(12, 12);
            this.InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
            this.InvoiceDateFilterGroup.Size = new System.Drawing.Size(177, 77);
            this.InvoiceDateFilterGroup.TabIndex = 1;
            this.InvoiceDateFilterGroup.TabStop = false;
            this.InvoiceDateFilterGroup.Text = "Dates";
            // 
            // EnrolPeriodPanel
            // 
            this.EnrolPeriodPanel.Controls.Add(this.NumMonths);
            this.EnrolPeriodPanel.Controls.Add(this.label2);
            this.EnrolPeriodPanel.Controls.Add(this.label8);
            this.EnrolPeriodPanel.Controls.Add(this.label1);
            this.EnrolPeriodPanel.Controls.Add(this.FromDate);
            this.EnrolPeriodPanel.Location = new System.Drawing.Point(8, 19);
            this.EnrolPeriodPanel.Name = "EnrolPeriodPanel";
            this.EnrolPeriodPanel.Size = new System.Drawing.Size(163, 52);
            this.EnrolPeriodPanel.TabIndex = 5;
            // 
            // NumMonths
            // 
            this.NumMonths.Location = new System.Drawing.Point(65, 29);
            this.NumMonths.Maximum = new decimal(new int[] {
            36,
            0,
            0,
            0});
            this.NumMonths.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumMonths.Name = "NumMonths";
            this.NumMonths.Size = new System.Drawing.Size(32, 20);
            this.NumMonths.TabIndex = 2;
            this.NumMonths.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "From";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(99, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "months";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "for";
            // 
            // FromDate
            // 
            this.FromDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FromDate.CustomFormat = "MMMM yyyy";
            this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FromDate.Location = new System.Drawing.Point(37, 3);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(115, 20);
            this.FromDate.TabIndex = 0;
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // p_INCOME_SUMMARY_REPORTTableAdapter
            // 
            this.p_INCOME_SUMMARY_REPORTTableAdapter.ClearBeforeFill = true;
            // 
            // IncomeSummaryReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(398, 386);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "IncomeSummaryReportWindow";
            this.Text = "Income Summary Report";
            this.Shown += new System.EventHandler(this.IncomeSummaryReportWindow_Shown);
            this.Resize += new System.EventHandler(this.IncomeSummaryReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pINCOMESUMMARYREPORTBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.incomeSummaryReport)).EndInit();
            this.SetupPanel.ResumeLayout(false);
            this.progressPanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            this.InvoiceDateFilterGroup.ResumeLayout(false);
            this.EnrolPeriodPanel.ResumeLayout(false);
            this.EnrolPeriodPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumMonths)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel SetupPanel;
        private System.Windows.Forms.GroupBox InvoiceDateFilterGroup;
        private System.Windows.Forms.Label label1;
        private SelnoVel.Stars.AdvancedDateTimePicker FromDate;
        private System.Windows.Forms.Button PreviewButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox FeeOther;
        private System.Windows.Forms.CheckBox FeeAccomArr;
        private System.Windows.Forms.CheckBox FeeAccomPay;
        private System.Windows.Forms.CheckBox FeeAirport;
        private System.Windows.Forms.CheckBox FeeAgent;
        private System.Windows.Forms.CheckBox FeeInsurance;
        private System.Windows.Forms.CheckBox FeeTuition;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox comboFaculty;
        private DataSets.IncomeSummaryReport incomeSummaryReport;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private DataSets.IncomeSummaryReportTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button PrintButton;
        private System.Windows.Forms.Button ExcelButton;
        private UIThreadSafeBindingSource pINCOMESUMMARYREPORTBindingSource;
        private DataSets.IncomeSummaryReportTableAdapters.P_INCOME_SUMMARY_REPORTTableAdapter p_INCOME_SUMMARY_REPORTTableAdapter;
        private System.Windows.Forms.Label processingAnimationNoView;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton GroupFaculty;
        private System.Windows.Forms.Button PDFButton;
        private System.Windows.Forms.Panel EnrolPeriodPanel;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown NumMonths;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton GroupCountry;
        private System.Windows.Forms.RadioButton GroupAgent;
    }
}
