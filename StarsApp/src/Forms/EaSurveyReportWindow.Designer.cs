namespace SelnoVel.Stars.Forms
{
    partial class EaSurveyReportWindow
    {
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EaSurveyReportWindow));
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.excelProgress1 = new SelnoVel.Stars.BackgroundProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.processingAnimation = new System.Windows.Forms.Label();
            this.ExcelButton = new System.Windows.Forms.Button();
            this.chkIncludeStudentNumber = new System.Windows.Forms.CheckBox();
            this.labelVisaType = new System.Windows.Forms.Label();
            this.checkedListVisaType = new System.Windows.Forms.CheckedListBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.comboFaculty = new System.Windows.Forms.ComboBox();
            this.cRSETYPEBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.enrolmentReport = new SelnoVel.Stars.DataSets.EsosArcReport();
            this.FromDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.EsosArcReportTableAdapters.CRSE_TYPETableAdapter();
            this.label1 = new System.Windows.Forms.Label();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enrolmentReport)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit.Panel1
            // 
            this.TopSplit.Panel1.Controls.Add(this.SetupPanel);
            this.TopSplit.Panel2Collapsed = true;
            this.TopSplit.Size = new System.Drawing.Size(292, 461);
            // 
            // MainSplit.Panel1
            // 
            this.MainSplit.Size = new System.Drawing.Size(292, 494);
            this.MainSplit.SplitterDistance = 461;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(217, 0);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Size = new System.Drawing.Size(217, 32);
            // 
            // SetupPanel
            // 
            this.SetupPanel.Controls.Add(this.labelLocation);
            this.SetupPanel.Controls.Add(this.label3);
            this.SetupPanel.Controls.Add(this.label1);
            this.SetupPanel.Controls.Add(this.labelVisaType);
            this.SetupPanel.Controls.Add(this.comboLocation);
            this.SetupPanel.Controls.Add(this.FromDate);
            this.SetupPanel.Controls.Add(this.comboFaculty);
            this.SetupPanel.Controls.Add(this.checkedListVisaType);
            this.SetupPanel.Controls.Add(this.chkIncludeStudentNumber);
            this.SetupPanel.Controls.Add(this.progressPanel);
            this.SetupPanel.Controls.Add(this.processingAnimation);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(292, 461);
            this.SetupPanel.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(90, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Year Of";
            // 
            // FromDate
            // 
            this.FromDate.CustomFormat = "yyyy";
            this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FromDate.Location = new System.Drawing.Point(139, 17);
            this.FromDate.Name = "FromDate";
            this.FromDate.ShowUpDown = true;
            this.FromDate.Size = new System.Drawing.Size(64, 20);
            this.FromDate.TabIndex = 0;
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(25, 51);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(48, 13);
            this.labelLocation.TabIndex = 11;
            this.labelLocation.Text = "Location";
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(79, 48);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(188, 21);
            this.comboLocation.TabIndex = 1;
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Faculty";
            // 
            // comboFaculty
            // 
            this.comboFaculty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboFaculty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboFaculty.DataSource = this.cRSETYPEBindingSource;
            this.comboFaculty.DisplayMember = "CRT_NAME";
            this.comboFaculty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFaculty.FormattingEnabled = true;
            this.comboFaculty.Location = new System.Drawing.Point(79, 75);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new System.Drawing.Size(188, 21);
            this.comboFaculty.TabIndex = 2;
            this.comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            this.cRSETYPEBindingSource.DataSource = this.enrolmentReport;
            // 
            // enrolmentReport
            // 
            this.enrolmentReport.DataSetName = "EsosArcReport";
            this.enrolmentReport.EnforceConstraints = false;
            this.enrolmentReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // labelVisaType
            // 
            this.labelVisaType.AutoSize = true;
            this.labelVisaType.Location = new System.Drawing.Point(25, 108);
            this.labelVisaType.Name = "labelVisaType";
            this.labelVisaType.Size = new System.Drawing.Size(53, 13);
            this.labelVisaType.TabIndex = 13;
            this.labelVisaType.Text = "Visa Type";
            // 
            // checkedListVisaType
            // 
            this.checkedListVisaType.CheckOnClick = true;
            this.checkedListVisaType.FormattingEnabled = true;
            this.checkedListVisaType.Location = new System.Drawing.Point(79, 105);
            this.checkedListVisaType.Name = "checkedListVisaType";
            this.checkedListVisaType.Size = new System.Drawing.Size(188, 124);
            this.checkedListVisaType.TabIndex = 3;
            // 
            // chkIncludeStudentNumber
            // 
            this.chkIncludeStudentNumber.AutoSize = true;
            this.chkIncludeStudentNumber.Checked = true;
            this.chkIncludeStudentNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeStudentNumber.Location = new System.Drawing.Point(79, 240);
            this.chkIncludeStudentNumber.Name = "chkIncludeStudentNumber";
            this.chkIncludeStudentNumber.Size = new System.Drawing.Size(139, 17);
            this.chkIncludeStudentNumber.TabIndex = 4;
            this.chkIncludeStudentNumber.Text = "Include Student Number";
            this.chkIncludeStudentNumber.UseVisualStyleBackColor = true;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(68, 336);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(156, 34);
            this.progressPanel.TabIndex = 20;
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
            // processingAnimation
            // 
            this.processingAnimation.BackColor = System.Drawing.Color.Transparent;
            this.processingAnimation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimation.ForeColor = System.Drawing.Color.Black;
            this.processingAnimation.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
            this.processingAnimation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.processingAnimation.Location = new System.Drawing.Point(61, 333);
            this.processingAnimation.Name = "processingAnimation";
            this.processingAnimation.Size = new System.Drawing.Size(171, 37);
            this.processingAnimation.TabIndex = 21;
            this.processingAnimation.Text = "Gathering data.";
            this.processingAnimation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.processingAnimation.Visible = false;
            // 
            // ExcelButton
            // 
            this.ExcelButton.Image = global::SelnoVel.Stars.Properties.Resources.EXCELMERGE_16;
            this.ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelButton.Location = new System.Drawing.Point(108, 275);
            this.ExcelButton.Name = "ExcelButton";
            this.ExcelButton.Size = new System.Drawing.Size(75, 30);
            this.ExcelButton.TabIndex = 5;
            this.ExcelButton.Text = "Excel";
            this.ExcelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ExcelButton.UseVisualStyleBackColor = true;
            this.ExcelButton.Click += new System.EventHandler(this.ExcelButton_Click);
            // 
            // EaSurveyReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(292, 494);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EaSurveyReportWindow";
            this.Text = "EA Survey";
            this.Shown += new System.EventHandler(this.EaSurveyReportWindow_Shown);
            this.Resize += new System.EventHandler(this.EaSurveyReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.SetupPanel.PerformLayout();
            this.progressPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enrolmentReport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        System.Windows.Forms.Panel SetupPanel;
        private AdvancedDateTimePicker FromDate;
        private System.Windows.Forms.ComboBox comboFaculty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button ExcelButton;
        private System.Windows.Forms.Label processingAnimation;
        private SelnoVel.Stars.DataSets.EsosArcReport enrolmentReport;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private DataSets.EsosArcReportTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelVisaType;
        private System.Windows.Forms.CheckedListBox checkedListVisaType;
        private System.Windows.Forms.CheckBox chkIncludeStudentNumber;
    }
}
