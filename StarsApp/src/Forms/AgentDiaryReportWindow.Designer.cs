namespace SelnoVel.Stars.Forms
{
    partial class AgentDiaryReportWindow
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

        private void InitializeComponent()
        {
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentDiaryReportWindow));
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.processingAnimation = new System.Windows.Forms.Label();
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.diary = new SelnoVel.Stars.DataSets.Diary();
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diary)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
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
            this.TopSplit.Size = new System.Drawing.Size(531, 403);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.MainSplit.Size = new System.Drawing.Size(531, 436);
            this.MainSplit.SplitterDistance = 403;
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
            reportDataSource1.Name = "UnearnedFeesReport_P_UNEARNED_FEES_REPORT";
            reportDataSource1.Value = null;
            this.ReportView.LocalReport.DataSources.Add(reportDataSource1);
            this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Unearned Fees Report.rdlc";
            this.ReportView.Location = new System.Drawing.Point(0, 0);
            this.ReportView.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowFindControls = false;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new System.Drawing.Size(1141, 613);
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
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(531, 403);
            this.SetupPanel.TabIndex = 1;
            // 
            // diary
            // 
            this.diary.DataSetName = "Diary";
            this.diary.EnforceConstraints = false;
            this.diary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // AgentDiaryReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(531, 436);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "AgentDiaryReportWindow";
            this.Text = "Export Agent Diary";
            this.Shown += new System.EventHandler(this.AgentDiaryReportWindow_Shown);
            this.Resize += new System.EventHandler(this.AgentDiaryReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.diary)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource DIARYBindingSource;
        private System.Windows.Forms.BindingSource AgentStudentDiaryBindingSource;
        private Microsoft.Reporting.WinForms.ReportViewer ReportView;
        private System.Windows.Forms.Label processingAnimation;
        private System.Windows.Forms.Panel SetupPanel;
        private SelnoVel.Stars.DataSets.Diary diary;
    }
}
