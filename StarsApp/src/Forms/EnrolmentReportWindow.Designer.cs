namespace SelnoVel.Stars.Forms
{
    partial class EnrolmentReportWindow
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
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnrolmentReportWindow));
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.processingAnimation = new System.Windows.Forms.Label();
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioSortLastName = new System.Windows.Forms.RadioButton();
            this.radioSortStudentNo = new System.Windows.Forms.RadioButton();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.excelProgress1 = new SelnoVel.Stars.BackgroundProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.processingAnimationNoView = new System.Windows.Forms.Label();
            this.PDFButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.ExcelButton = new System.Windows.Forms.Button();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.GroupAgent = new System.Windows.Forms.RadioButton();
            this.GroupCourse = new System.Windows.Forms.RadioButton();
            this.GroupCountry = new System.Windows.Forms.RadioButton();
            this.GroupFaculty = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioAttendanceGroup = new System.Windows.Forms.RadioButton();
            this.radioAttendanceEnrol = new System.Windows.Forms.RadioButton();
            this.numericAtt = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.checkFilterAtt = new System.Windows.Forms.CheckBox();
            this.comboAgent = new SelnoVel.Stars.PopupComboBox();
            this.comboCourse = new SelnoVel.Stars.PopupComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.comboFaculty = new System.Windows.Forms.ComboBox();
            this.cRSETYPEBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.enrolmentReport = new SelnoVel.Stars.DataSets.EnrolmentReport();
            this.InvoiceDateFilterGroup = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.EnrolPeriodPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ToDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.FromDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.comboArrived = new System.Windows.Forms.ComboBox();
            this.comboDateOption = new System.Windows.Forms.ComboBox();
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.EnrolmentReportTableAdapters.CRSE_TYPETableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enrolmentReport)).BeginInit();
            this.InvoiceDateFilterGroup.SuspendLayout();
            this.EnrolPeriodPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Location = new System.Drawing.Point(0, 0);
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
            this.TopSplit.Panel1.Controls.Add(this.SetupPanel);
            this.TopSplit.Panel2.Controls.Add(this.processingAnimation);
            this.TopSplit.Panel2.Controls.Add(this.ReportView);
            this.TopSplit.Panel2Collapsed = true;
            this.TopSplit.Size = new System.Drawing.Size(531, 494);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(531, 527);
            this.MainSplit.SplitterDistance = 494;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(431, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(431, 32);
            // 
            // ReportView
            // 
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            reportDataSource2.Name = "UnearnedFeesReport_P_UNEARNED_FEES_REPORT";
            reportDataSource2.Value = null;
            this.ReportView.LocalReport.DataSources.Add(reportDataSource2);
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
            this.ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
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
            this.SetupPanel.Controls.Add(this.groupBox1);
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
            this.SetupPanel.Size = new System.Drawing.Size(531, 494);
            this.SetupPanel.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioSortLastName);
            this.groupBox1.Controls.Add(this.radioSortStudentNo);
            this.groupBox1.Location = new System.Drawing.Point(269, 130);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(249, 57);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sorting";
            // 
            // radioSortLastName
            // 
            this.radioSortLastName.AutoSize = true;
            this.radioSortLastName.Location = new System.Drawing.Point(139, 21);
            this.radioSortLastName.Margin = new System.Windows.Forms.Padding(4);
            this.radioSortLastName.Name = "radioSortLastName";
            this.radioSortLastName.Size = new System.Drawing.Size(97, 21);
            this.radioSortLastName.TabIndex = 0;
            this.radioSortLastName.Text = "Last Name";
            this.radioSortLastName.UseVisualStyleBackColor = true;
            // 
            // radioSortStudentNo
            // 
            this.radioSortStudentNo.AutoSize = true;
            this.radioSortStudentNo.Checked = true;
            this.radioSortStudentNo.Location = new System.Drawing.Point(13, 21);
            this.radioSortStudentNo.Margin = new System.Windows.Forms.Padding(4);
            this.radioSortStudentNo.Name = "radioSortStudentNo";
            this.radioSortStudentNo.Size = new System.Drawing.Size(100, 21);
            this.radioSortStudentNo.TabIndex = 0;
            this.radioSortStudentNo.TabStop = true;
            this.radioSortStudentNo.Text = "Student No";
            this.radioSortStudentNo.UseVisualStyleBackColor = true;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(165, 395);
            this.progressPanel.Margin = new System.Windows.Forms.Padding(4);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(208, 42);
            this.progressPanel.TabIndex = 4;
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
            this.processingAnimationNoView.Location = new System.Drawing.Point(156, 391);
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
            this.PDFButton.Location = new System.Drawing.Point(165, 441);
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
            this.PrintButton.Location = new System.Drawing.Point(273, 441);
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
            this.ExcelButton.Location = new System.Drawing.Point(57, 441);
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
            this.PreviewButton.Location = new System.Drawing.Point(381, 441);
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
            this.groupBox4.Controls.Add(this.GroupAgent);
            this.groupBox4.Controls.Add(this.GroupCourse);
            this.groupBox4.Controls.Add(this.GroupCountry);
            this.groupBox4.Controls.Add(this.GroupFaculty);
            this.groupBox4.Location = new System.Drawing.Point(269, 15);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(249, 82);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Grouping";
            // 
            // GroupAgent
            // 
            this.GroupAgent.AutoSize = true;
            this.GroupAgent.Location = new System.Drawing.Point(141, 53);
            this.GroupAgent.Margin = new System.Windows.Forms.Padding(4);
            this.GroupAgent.Name = "GroupAgent";
            this.GroupAgent.Size = new System.Drawing.Size(66, 21);
            this.GroupAgent.TabIndex = 0;
            this.GroupAgent.Text = "Agent";
            this.GroupAgent.UseVisualStyleBackColor = true;
            // 
            // GroupCourse
            // 
            this.GroupCourse.AutoSize = true;
            this.GroupCourse.Location = new System.Drawing.Point(32, 53);
            this.GroupCourse.Margin = new System.Windows.Forms.Padding(4);
            this.GroupCourse.Name = "GroupCourse";
            this.GroupCourse.Size = new System.Drawing.Size(74, 21);
            this.GroupCourse.TabIndex = 0;
            this.GroupCourse.Text = "Course";
            this.GroupCourse.UseVisualStyleBackColor = true;
            // 
            // GroupCountry
            // 
            this.GroupCountry.AutoSize = true;
            this.GroupCountry.Location = new System.Drawing.Point(141, 25);
            this.GroupCountry.Margin = new System.Windows.Forms.Padding(4);
            this.GroupCountry.Name = "GroupCountry";
            this.GroupCountry.Size = new System.Drawing.Size(78, 21);
            this.GroupCountry.TabIndex = 0;
            this.GroupCountry.Text = "Country";
            this.GroupCountry.UseVisualStyleBackColor = true;
            // 
            // GroupFaculty
            // 
            this.GroupFaculty.AutoSize = true;
            this.GroupFaculty.Checked = true;
            this.GroupFaculty.Location = new System.Drawing.Point(32, 25);
            this.GroupFaculty.Margin = new System.Windows.Forms.Padding(4);
            this.GroupFaculty.Name = "GroupFaculty";
            this.GroupFaculty.Size = new System.Drawing.Size(74, 21);
            this.GroupFaculty.TabIndex = 0;
            this.GroupFaculty.TabStop = true;
            this.GroupFaculty.Text = "Faculty";
            this.GroupFaculty.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.numericAtt);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.checkFilterAtt);
            this.groupBox3.Controls.Add(this.comboAgent);
            this.groupBox3.Controls.Add(this.comboCourse);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.labelLocation);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.comboLocation);
            this.groupBox3.Controls.Add(this.comboFaculty);
            this.groupBox3.Location = new System.Drawing.Point(16, 194);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(503, 193);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Additional Filters";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioAttendanceGroup);
            this.panel1.Controls.Add(this.radioAttendanceEnrol);
            this.panel1.Location = new System.Drawing.Point(243, 157);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(253, 29);
            this.panel1.TabIndex = 5;
            // 
            // radioAttendanceGroup
            // 
            this.radioAttendanceGroup.AutoSize = true;
            this.radioAttendanceGroup.Location = new System.Drawing.Point(153, 1);
            this.radioAttendanceGroup.Name = "radioAttendanceGroup";
            this.radioAttendanceGroup.Size = new System.Drawing.Size(69, 21);
            this.radioAttendanceGroup.TabIndex = 0;
            this.radioAttendanceGroup.Text = "Group";
            this.radioAttendanceGroup.UseVisualStyleBackColor = true;
            // 
            // radioAttendanceEnrol
            // 
            this.radioAttendanceEnrol.AutoSize = true;
            this.radioAttendanceEnrol.Checked = true;
            this.radioAttendanceEnrol.Location = new System.Drawing.Point(27, 1);
            this.radioAttendanceEnrol.Name = "radioAttendanceEnrol";
            this.radioAttendanceEnrol.Size = new System.Drawing.Size(96, 21);
            this.radioAttendanceEnrol.TabIndex = 0;
            this.radioAttendanceEnrol.TabStop = true;
            this.radioAttendanceEnrol.Text = "Enrollment";
            this.radioAttendanceEnrol.UseVisualStyleBackColor = true;
            // 
            // numericAtt
            // 
            this.numericAtt.Location = new System.Drawing.Point(152, 158);
            this.numericAtt.Margin = new System.Windows.Forms.Padding(4);
            this.numericAtt.Name = "numericAtt";
            this.numericAtt.Size = new System.Drawing.Size(60, 22);
            this.numericAtt.TabIndex = 4;
            this.numericAtt.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(216, 160);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 17);
            this.label7.TabIndex = 1;
            this.label7.Text = "%";
            // 
            // checkFilterAtt
            // 
            this.checkFilterAtt.AutoSize = true;
            this.checkFilterAtt.Location = new System.Drawing.Point(12, 159);
            this.checkFilterAtt.Margin = new System.Windows.Forms.Padding(4);
            this.checkFilterAtt.Name = "checkFilterAtt";
            this.checkFilterAtt.Size = new System.Drawing.Size(142, 21);
            this.checkFilterAtt.TabIndex = 3;
            this.checkFilterAtt.Text = "Attendance below";
            this.checkFilterAtt.UseVisualStyleBackColor = true;
            // 
            // comboAgent
            // 
            this.comboAgent.DropDownControl = null;
            this.comboAgent.Enabled = true;
            this.comboAgent.FormattingEnabled = true;
            this.comboAgent.Location = new System.Drawing.Point(80, 126);
            this.comboAgent.Margin = new System.Windows.Forms.Padding(4);
            this.comboAgent.Name = "comboAgent";
            this.comboAgent.Size = new System.Drawing.Size(395, 24);
            this.comboAgent.TabIndex = 2;
            // 
            // comboCourse
            // 
            this.comboCourse.DropDownControl = null;
            this.comboCourse.Enabled = true;
            this.comboCourse.FormattingEnabled = true;
            this.comboCourse.Location = new System.Drawing.Point(80, 92);
            this.comboCourse.Margin = new System.Windows.Forms.Padding(4);
            this.comboCourse.Name = "comboCourse";
            this.comboCourse.Size = new System.Drawing.Size(395, 24);
            this.comboCourse.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 129);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 17);
            this.label5.TabIndex = 1;
            this.label5.Text = "Agent";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 96);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 17);
            this.label4.TabIndex = 1;
            this.label4.Text = "Course";
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(8, 30);
            this.labelLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(62, 17);
            this.labelLocation.TabIndex = 1;
            this.labelLocation.Text = "Location";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 63);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "Faculty";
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
            this.comboLocation.Size = new System.Drawing.Size(395, 24);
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
            this.comboFaculty.Location = new System.Drawing.Point(80, 59);
            this.comboFaculty.Margin = new System.Windows.Forms.Padding(4);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new System.Drawing.Size(395, 24);
            this.comboFaculty.TabIndex = 0;
            this.comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            this.cRSETYPEBindingSource.DataSource = this.enrolmentReport;
            // 
            // enrolmentReport
            // 
            this.enrolmentReport.DataSetName = "EnrolmentReport";
            this.enrolmentReport.EnforceConstraints = false;
            this.enrolmentReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // InvoiceDateFilterGroup
            // 
            this.InvoiceDateFilterGroup.Controls.Add(this.label12);
            this.InvoiceDateFilterGroup.Controls.Add(this.EnrolPeriodPanel);
            this.InvoiceDateFilterGroup.Controls.Add(this.comboArrived);
            this.InvoiceDateFilterGroup.Controls.Add(this.comboDateOption);
            this.InvoiceDateFilterGroup.Location = new System.Drawing.Point(16, 15);
            this.InvoiceDateFilterGroup.Margin = new System.Windows.Forms.Padding(4);
            this.InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
            this.InvoiceDateFilterGroup.Padding = new System.Windows.Forms.Padding(4);
            this.InvoiceDateFilterGroup.Size = new System.Drawing.Size(236, 172);
            this.InvoiceDateFilterGroup.TabIndex = 1;
            this.InvoiceDateFilterGroup.TabStop = false;
            this.InvoiceDateFilterGroup.Text = "Enrolment Filter";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(31, 144);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 17);
            this.label12.TabIndex = 5;
            this.label12.Text = "Arrived";
            // 
            // EnrolPeriodPanel
            // 
            this.EnrolPeriodPanel.Controls.Add(this.label2);
            this.EnrolPeriodPanel.Controls.Add(this.label1);
            this.EnrolPeriodPanel.Controls.Add(this.ToDate);
            this.EnrolPeriodPanel.Controls.Add(this.FromDate);
            this.EnrolPeriodPanel.Location = new System.Drawing.Point(11, 58);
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
            // comboArrived
            // 
            this.comboArrived.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); 
            this.comboArrived.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboArrived.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboArrived.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboArrived.FormattingEnabled = true;
            this.comboArrived.Location = new System.Drawing.Point(92, 139);
            this.comboArrived.Margin = new System.Windows.Forms.Padding(4);
            this.comboArrived.Name = "comboArrived";
            this.comboArrived.Size = new System.Drawing.Size(112, 24);
            this.comboArrived.TabIndex = 6;
            // 
            // comboDateOption
            // 
            this.comboDateOption.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboDateOption.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboDateOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDateOption.FormattingEnabled = true;
            this.comboDateOption.Location = new System.Drawing.Point(11, 23);
            this.comboDateOption.Margin = new System.Windows.Forms.Padding(4);
            this.comboDateOption.Name = "comboDateOption";
            this.comboDateOption.Size = new System.Drawing.Size(216, 24);
            this.comboDateOption.TabIndex = 0;
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // EnrolmentReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(531, 527);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "EnrolmentReportWindow";
            this.Text = "Enrolment Report";
            this.Shown += new System.EventHandler(this.EnrolmentReportWindow_Shown);
            this.Resize += new System.EventHandler(this.EnrolmentReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.progressPanel.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enrolmentReport)).EndInit();
            this.InvoiceDateFilterGroup.ResumeLayout(false);
            this.InvoiceDateFilterGroup.PerformLayout();
            this.EnrolPeriodPanel.ResumeLayout(false);
            this.EnrolPeriodPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private SelnoVel.Stars.DataSets.EnrolmentReport enrolmentReport;
        private readonly System.Windows.Forms.BindingSource p_ENROLMENT_REPORTBindingSource;
        private readonly SelnoVel.Stars.DataSets.EnrolmentReportTableAdapters.P_ENROLMENT_REPORTTableAdapter p_ENROLMENT_REPORTTableAdapter = new SelnoVel.Stars.DataSets.EnrolmentReportTableAdapters.P_ENROLMENT_REPORTTableAdapter().NoTimeout();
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
        private System.Windows.Forms.RadioButton GroupCourse;
        private System.Windows.Forms.RadioButton GroupFaculty;
        private System.Windows.Forms.Button PDFButton;
        private System.Windows.Forms.Panel EnrolPeriodPanel;
        private System.Windows.Forms.ComboBox comboDateOption;
        private System.Windows.Forms.RadioButton GroupAgent;
        private System.Windows.Forms.RadioButton GroupCountry;
        private PopupComboBox comboAgent;
        private PopupComboBox comboCourse;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private SelnoVel.Stars.DataSets.EnrolmentReportTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private System.Windows.Forms.NumericUpDown numericAtt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkFilterAtt;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioSortLastName;
        private System.Windows.Forms.RadioButton radioSortStudentNo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboArrived;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioAttendanceGroup;
        private System.Windows.Forms.RadioButton radioAttendanceEnrol;
    }
}
