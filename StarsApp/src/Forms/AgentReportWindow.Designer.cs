namespace SelnoVel.Stars.Forms
{
    partial class AgentReportWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        SelnoVel.Stars.BackgroundProgressBar excelProgress1;
        System.ComponentModel.IContainer components = null;
        System.Windows.Forms.Panel SetupPanel;
        System.Windows.Forms.GroupBox InvoiceDateFilterGroup;
        System.Windows.Forms.Button ExcelButton;
        System.Windows.Forms.Label processingAnimation;
        System.Windows.Forms.Label processingAnimationNoView;
        private Microsoft.Reporting.WinForms.ReportViewer ReportView;


        private SelnoVel.Stars.DataSets.AgentReport agentReport;

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel progressPanel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkActive;
        private System.Windows.Forms.CheckBox checkInactive;
        private System.Windows.Forms.CheckedListBox listCountries;
        private System.Windows.Forms.CheckedListBox listCategories;
        private System.Windows.Forms.CheckBox checkIncludeNoCategories;
        SelnoVel.Stars.DataSets.AgentReportTableAdapters.AgentDataTableAdapter AgentReportTableAdapter = ExtendedTableAdapter.NoTimeout<DataSets.AgentReportTableAdapters.AgentDataTableAdapter>(new DataSets.AgentReportTableAdapters.AgentDataTableAdapter());
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonCountryInvert;
        private System.Windows.Forms.Button buttonCountryNone;
        private System.Windows.Forms.Button buttonCountryAll;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonCategoryInvert;
        private System.Windows.Forms.Button buttonCategoryNone;
        private System.Windows.Forms.Button buttonCategoryAll;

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
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.processingAnimation = new System.Windows.Forms.Label();
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.excelProgress1 = new SelnoVel.Stars.BackgroundProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listCountries = new System.Windows.Forms.CheckedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCountryInvert = new System.Windows.Forms.Button();
            this.buttonCountryNone = new System.Windows.Forms.Button();
            this.buttonCountryAll = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listCategories = new System.Windows.Forms.CheckedListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonCategoryInvert = new System.Windows.Forms.Button();
            this.buttonCategoryNone = new System.Windows.Forms.Button();
            this.buttonCategoryAll = new System.Windows.Forms.Button();
            this.checkIncludeNoCategories = new System.Windows.Forms.CheckBox();
            this.processingAnimationNoView = new System.Windows.Forms.Label();
            this.ExcelButton = new System.Windows.Forms.Button();
            this.InvoiceDateFilterGroup = new System.Windows.Forms.GroupBox();
            this.checkInactive = new System.Windows.Forms.CheckBox();
            this.checkActive = new System.Windows.Forms.CheckBox();
            this.agentReport = new SelnoVel.Stars.DataSets.AgentReport();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.InvoiceDateFilterGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.agentReport)).BeginInit();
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
            this.TopSplit.Size = new System.Drawing.Size(343, 392);
            // 
            // MainSplit
            // 
            this.MainSplit.Size = new System.Drawing.Size(343, 425);
            this.MainSplit.SplitterDistance = 392;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(268, 0);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Size = new System.Drawing.Size(268, 32);
            // 
            // ReportView
            // 
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            reportDataSource1.Name = "UnearnedFeesReport_P_UNEARNED_FEES_REPORT";
            reportDataSource1.Value = null;
            this.ReportView.LocalReport.DataSources.Add(reportDataSource1);
            this.ReportView.LocalReport.ReportEmbeddedResource = "";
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
            this.SetupPanel.Controls.Add(this.groupBox1);
            this.SetupPanel.Controls.Add(this.groupBox3);
            this.SetupPanel.Controls.Add(this.processingAnimationNoView);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Controls.Add(this.InvoiceDateFilterGroup);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(343, 392);
            this.SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(93, 317);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(156, 34);
            this.progressPanel.TabIndex = 6;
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listCountries);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(12, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(158, 237);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Countries";
            // 
            // listCountries
            // 
            this.listCountries.CheckOnClick = true;
            this.listCountries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listCountries.FormattingEnabled = true;
            this.listCountries.Location = new System.Drawing.Point(3, 34);
            this.listCountries.Name = "listCountries";
            this.listCountries.Size = new System.Drawing.Size(152, 199);
            this.listCountries.TabIndex = 0;
            this.listCountries.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listCountries_Format);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonCountryInvert);
            this.panel1.Controls.Add(this.buttonCountryNone);
            this.panel1.Controls.Add(this.buttonCountryAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(152, 18);
            this.panel1.TabIndex = 7;
            // 
            // buttonCountryInvert
            // 
            this.buttonCountryInvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCountryInvert.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCountryInvert.Location = new System.Drawing.Point(104, 0);
            this.buttonCountryInvert.Name = "buttonCountryInvert";
            this.buttonCountryInvert.Size = new System.Drawing.Size(48, 18);
            this.buttonCountryInvert.TabIndex = 8;
            this.buttonCountryInvert.Text = "Inv.";
            this.buttonCountryInvert.UseVisualStyleBackColor = true;
            this.buttonCountryInvert.Click += new System.EventHandler(this.buttonCountryInvert_Click);
            // 
            // buttonCountryNone
            // 
            this.buttonCountryNone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCountryNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCountryNone.Location = new System.Drawing.Point(52, 0);
            this.buttonCountryNone.Name = "buttonCountryNone";
            this.buttonCountryNone.Size = new System.Drawing.Size(48, 18);
            this.buttonCountryNone.TabIndex = 8;
            this.buttonCountryNone.Text = "None";
            this.buttonCountryNone.UseVisualStyleBackColor = true;
            this.buttonCountryNone.Click += new System.EventHandler(this.buttonCountryNone_Click);
            // 
            // buttonCountryAll
            // 
            this.buttonCountryAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCountryAll.Location = new System.Drawing.Point(0, 0);
            this.buttonCountryAll.Name = "buttonCountryAll";
            this.buttonCountryAll.Size = new System.Drawing.Size(48, 18);
            this.buttonCountryAll.TabIndex = 8;
            this.buttonCountryAll.Text = "All";
            this.buttonCountryAll.UseVisualStyleBackColor = true;
            this.buttonCountryAll.Click += new System.EventHandler(this.buttonCountryAll_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listCategories);
            this.groupBox3.Controls.Add(this.panel2);
            this.groupBox3.Controls.Add(this.checkIncludeNoCategories);
            this.groupBox3.Location = new System.Drawing.Point(176, 60);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(155, 237);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Categories";
            // 
            // listCategories
            // 
            this.listCategories.CheckOnClick = true;
            this.listCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listCategories.FormattingEnabled = true;
            this.listCategories.Location = new System.Drawing.Point(3, 64);
            this.listCategories.Name = "listCategories";
            this.listCategories.Size = new System.Drawing.Size(149, 169);
            this.listCategories.TabIndex = 0;
            this.listCategories.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listCategories_Format);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonCategoryInvert);
            this.panel2.Controls.Add(this.buttonCategoryNone);
            this.panel2.Controls.Add(this.buttonCategoryAll);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 46);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(149, 18);
            this.panel2.TabIndex = 8;
            // 
            // buttonCategoryInvert
            // 
            this.buttonCategoryInvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCategoryInvert.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCategoryInvert.Location = new System.Drawing.Point(101, 0);
            this.buttonCategoryInvert.Name = "buttonCategoryInvert";
            this.buttonCategoryInvert.Size = new System.Drawing.Size(48, 18);
            this.buttonCategoryInvert.TabIndex = 8;
            this.buttonCategoryInvert.Text = "Inv.";
            this.buttonCategoryInvert.UseVisualStyleBackColor = true;
            this.buttonCategoryInvert.Click += new System.EventHandler(this.buttonCategoryInvert_Click);
            // 
            // buttonCategoryNone
            // 
            this.buttonCategoryNone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCategoryNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCategoryNone.Location = new System.Drawing.Point(52, 0);
            this.buttonCategoryNone.Name = "buttonCategoryNone";
            this.buttonCategoryNone.Size = new System.Drawing.Size(45, 18);
            this.buttonCategoryNone.TabIndex = 8;
            this.buttonCategoryNone.Text = "None";
            this.buttonCategoryNone.UseVisualStyleBackColor = true;
            this.buttonCategoryNone.Click += new System.EventHandler(this.buttonCategoryNone_Click);
            // 
            // buttonCategoryAll
            // 
            this.buttonCategoryAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCategoryAll.Location = new System.Drawing.Point(0, 0);
            this.buttonCategoryAll.Name = "buttonCategoryAll";
            this.buttonCategoryAll.Size = new System.Drawing.Size(48, 18);
            this.buttonCategoryAll.TabIndex = 8;
            this.buttonCategoryAll.Text = "All";
            this.buttonCategoryAll.UseVisualStyleBackColor = true;
            this.buttonCategoryAll.Click += new System.EventHandler(this.buttonCategoryAll_Click);
            // 
            // checkIncludeNoCategories
            // 
            this.checkIncludeNoCategories.AutoSize = true;
            this.checkIncludeNoCategories.Checked = true;
            this.checkIncludeNoCategories.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkIncludeNoCategories.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkIncludeNoCategories.Location = new System.Drawing.Point(3, 16);
            this.checkIncludeNoCategories.Name = "checkIncludeNoCategories";
            this.checkIncludeNoCategories.Size = new System.Drawing.Size(149, 30);
            this.checkIncludeNoCategories.TabIndex = 0;
            this.checkIncludeNoCategories.Text = "Include agents with \r\nno category selected";
            this.checkIncludeNoCategories.UseVisualStyleBackColor = true;
            // 
            // processingAnimationNoView
            // 
            this.processingAnimationNoView.BackColor = System.Drawing.Color.Transparent;
            this.processingAnimationNoView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimationNoView.ForeColor = System.Drawing.Color.Black;
            this.processingAnimationNoView.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
            this.processingAnimationNoView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.processingAnimationNoView.Location = new System.Drawing.Point(86, 317);
            this.processingAnimationNoView.Name = "processingAnimationNoView";
            this.processingAnimationNoView.Size = new System.Drawing.Size(171, 37);
            this.processingAnimationNoView.TabIndex = 3;
            this.processingAnimationNoView.Text = "Gathering data.";
            this.processingAnimationNoView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.processingAnimationNoView.Visible = false;
            // 
            // ExcelButton
            // 
            this.ExcelButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ExcelButton.Image = global::SelnoVel.Stars.Properties.Resources.EXCELMERGE_16;
            this.ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelButton.Location = new System.Drawing.Point(134, 357);
            this.ExcelButton.Name = "ExcelButton";
            this.ExcelButton.Size = new System.Drawing.Size(75, 30);
            this.ExcelButton.TabIndex = 2;
            this.ExcelButton.Text = "Excel";
            this.ExcelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ExcelButton.UseVisualStyleBackColor = true;
            this.ExcelButton.Click += new System.EventHandler(this.ExcelButton_Click);
            // 
            // InvoiceDateFilterGroup
            // 
            this.InvoiceDateFilterGroup.Controls.Add(this.checkInactive);
            this.InvoiceDateFilterGroup.Controls.Add(this.checkActive);
            this.InvoiceDateFilterGroup.Location = new System.Drawing.Point(12, 12);
            this.InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
            this.InvoiceDateFilterGroup.Size = new System.Drawing.Size(319, 42);
            this.InvoiceDateFilterGroup.TabIndex = 1;
            this.InvoiceDateFilterGroup.TabStop = false;
            this.InvoiceDateFilterGroup.Text = "Agent Status";
            // 
            // checkInactive
            // 
            this.checkInactive.AutoSize = true;
            this.checkInactive.Location = new System.Drawing.Point(199, 17);
            this.checkInactive.Name = "checkInactive";
            this.checkInactive.Size = new System.Drawing.Size(64, 17);
            this.checkInactive.TabIndex = 0;
            this.checkInactive.Text = "Inactive";
            this.checkInactive.UseVisualStyleBackColor = true;
            // 
            // checkActive
            // 
            this.checkActive.AutoSize = true;
            this.checkActive.Checked = true;
            this.checkActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkActive.Location = new System.Drawing.Point(51, 17);
            this.checkActive.Name = "checkActive";
            this.checkActive.Size = new System.Drawing.Size(56, 17);
            this.checkActive.TabIndex = 0;
            this.checkActive.Text = "Active";
            this.checkActive.UseVisualStyleBackColor = true;
            // 
            // agentReport
            // 
            this.agentReport.DataSetName = "HomestayReport";
            this.agentReport.EnforceConstraints = false;
            this.agentReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // AgentReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(343, 425);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "AgentReportWindow";
            this.Text = "Agent Report";
            this.Shown += new System.EventHandler(this.AgentReportWindow_Shown);
            this.Resize += new System.EventHandler(this.AgentReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.progressPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.InvoiceDateFilterGroup.ResumeLayout(false);
            this.InvoiceDateFilterGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.agentReport)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
