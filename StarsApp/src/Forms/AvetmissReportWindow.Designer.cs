namespace SelnoVel.Stars.Forms
{
	partial class AvetmissReportWindow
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

		private void InitializeComponent()
		{
			Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AvetmissReportWindow));
			this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
			this.processingAnimation = new System.Windows.Forms.Label();
			this.SetupPanel = new System.Windows.Forms.Panel();
			this.labelResult = new System.Windows.Forms.Label();
			this.groupErrors = new System.Windows.Forms.GroupBox();
			this.textErrorReport = new System.Windows.Forms.TextBox();
			this.progressPanel = new System.Windows.Forms.Panel();
			this.excelProgress1 = new BackgroundProgressBar();
			this.label9 = new System.Windows.Forms.Label();
			this.processingAnimationNoView = new System.Windows.Forms.Label();
			this.GoButton = new System.Windows.Forms.Button();
			this.InvoiceDateFilterGroup = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.dateTo = new AdvancedDateTimePicker();
			this.dateFrom = new AdvancedDateTimePicker();
			((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
			this.TopSplit.Panel1.SuspendLayout();
			this.TopSplit.Panel2.SuspendLayout();
			this.TopSplit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
			this.MainSplit.Panel1.SuspendLayout();
			this.MainSplit.Panel2.SuspendLayout();
			this.MainSplit.SuspendLayout();
			this.SetupPanel.SuspendLayout();
			this.groupErrors.SuspendLayout();
			this.progressPanel.SuspendLayout();
			this.InvoiceDateFilterGroup.SuspendLayout();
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
			this.TopSplit.Size = new System.Drawing.Size(457, 490);
			this.TopSplit.SplitterWidth = 7;
			// 
			// MainSplit
			// 
			this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
			this.MainSplit.Size = new System.Drawing.Size(457, 523);
			this.MainSplit.SplitterDistance = 490;
			// 
			// CloseButton
			// 
			this.CloseButton.Location = new System.Drawing.Point(357, 0);
			this.CloseButton.Size = new System.Drawing.Size(100, 32);
			// 
			// StatusBar
			// 
			this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.StatusBar.Size = new System.Drawing.Size(357, 32);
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
			this.SetupPanel.Controls.Add(this.labelResult);
			this.SetupPanel.Controls.Add(this.groupErrors);
			this.SetupPanel.Controls.Add(this.progressPanel);
			this.SetupPanel.Controls.Add(this.processingAnimationNoView);
			this.SetupPanel.Controls.Add(this.GoButton);
			this.SetupPanel.Controls.Add(this.InvoiceDateFilterGroup);
			this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SetupPanel.Location = new System.Drawing.Point(0, 0);
			this.SetupPanel.Margin = new System.Windows.Forms.Padding(4);
			this.SetupPanel.Name = "SetupPanel";
			this.SetupPanel.Size = new System.Drawing.Size(457, 490);
			this.SetupPanel.TabIndex = 1;
			// 
			// labelResult
			// 
			this.labelResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelResult.Location = new System.Drawing.Point(16, 106);
			this.labelResult.Name = "labelResult";
			this.labelResult.Size = new System.Drawing.Size(425, 49);
			this.labelResult.TabIndex = 9;
			this.labelResult.Text = "Success!";
			this.labelResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelResult.Visible = false;
			// 
			// groupErrors
			// 
			this.groupErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupErrors.Controls.Add(this.textErrorReport);
			this.groupErrors.Location = new System.Drawing.Point(16, 158);
			this.groupErrors.Name = "groupErrors";
			this.groupErrors.Size = new System.Drawing.Size(425, 274);
			this.groupErrors.TabIndex = 8;
			this.groupErrors.TabStop = false;
			this.groupErrors.Text = "Errors";
			this.groupErrors.Visible = false;
			// 
			// textErrorReport
			// 
			this.textErrorReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textErrorReport.Location = new System.Drawing.Point(3, 18);
			this.textErrorReport.Multiline = true;
			this.textErrorReport.Name = "textErrorReport";
			this.textErrorReport.ReadOnly = true;
			this.textErrorReport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textErrorReport.Size = new System.Drawing.Size(419, 253);
			this.textErrorReport.TabIndex = 7;
			this.textErrorReport.WordWrap = false;
			// 
			// progressPanel
			// 
			this.progressPanel.Controls.Add(this.excelProgress1);
			this.progressPanel.Controls.Add(this.label9);
			this.progressPanel.Location = new System.Drawing.Point(124, 390);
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
			// processingAnimationNoView
			// 
			this.processingAnimationNoView.BackColor = System.Drawing.Color.Transparent;
			this.processingAnimationNoView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.processingAnimationNoView.ForeColor = System.Drawing.Color.Black;
			this.processingAnimationNoView.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
			this.processingAnimationNoView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.processingAnimationNoView.Location = new System.Drawing.Point(115, 390);
			this.processingAnimationNoView.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.processingAnimationNoView.Name = "processingAnimationNoView";
			this.processingAnimationNoView.Size = new System.Drawing.Size(228, 46);
			this.processingAnimationNoView.TabIndex = 3;
			this.processingAnimationNoView.Text = "Gathering data.";
			this.processingAnimationNoView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.processingAnimationNoView.Visible = false;
			// 
			// GoButton
			// 
			this.GoButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.GoButton.Image = global::SelnoVel.Stars.Properties.Resources.SAVE_16;
			this.GoButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.GoButton.Location = new System.Drawing.Point(179, 439);
			this.GoButton.Margin = new System.Windows.Forms.Padding(4);
			this.GoButton.Name = "GoButton";
			this.GoButton.Size = new System.Drawing.Size(100, 37);
			this.GoButton.TabIndex = 2;
			this.GoButton.Text = "Go";
			this.GoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.GoButton.UseVisualStyleBackColor = true;
			this.GoButton.Click += new System.EventHandler(this.ExcelButton_Click);
			// 
			// InvoiceDateFilterGroup
			// 
			this.InvoiceDateFilterGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.InvoiceDateFilterGroup.Controls.Add(this.label1);
			this.InvoiceDateFilterGroup.Controls.Add(this.dateTo);
			this.InvoiceDateFilterGroup.Controls.Add(this.dateFrom);
			this.InvoiceDateFilterGroup.Location = new System.Drawing.Point(16, 15);
			this.InvoiceDateFilterGroup.Margin = new System.Windows.Forms.Padding(4);
			this.InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
			this.InvoiceDateFilterGroup.Padding = new System.Windows.Forms.Padding(4);
			this.InvoiceDateFilterGroup.Size = new System.Drawing.Size(425, 87);
			this.InvoiceDateFilterGroup.TabIndex = 1;
			this.InvoiceDateFilterGroup.TabStop = false;
			this.InvoiceDateFilterGroup.Text = "Reporting Period";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(203, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(20, 17);
			this.label1.TabIndex = 7;
			this.label1.Text = "to";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dateTo
			// 
			this.dateTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTo.Location = new System.Drawing.Point(255, 37);
			this.dateTo.Name = "dateTo";
			this.dateTo.Size = new System.Drawing.Size(132, 22);
			this.dateTo.TabIndex = 1;
			// 
			// dateFrom
			// 
			this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateFrom.Location = new System.Drawing.Point(40, 37);
			this.dateFrom.Name = "dateFrom";
			this.dateFrom.Size = new System.Drawing.Size(132, 22);
			this.dateFrom.TabIndex = 0;
			// 
			// AvetmissReportWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.ClientSize = new System.Drawing.Size(457, 523);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(5);
			this.MinimumSize = new System.Drawing.Size(475, 568);
			this.Name = "AvetmissReportWindow";
			this.Text = "AVETMISS Reporting";
			this.Shown += new System.EventHandler(this.AvetmissReportWindow_Shown);
			this.Resize += new System.EventHandler(this.AvetmissReportWindow_Resize);
			this.TopSplit.Panel1.ResumeLayout(false);
			this.TopSplit.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
			this.TopSplit.ResumeLayout(false);
			this.MainSplit.Panel1.ResumeLayout(false);
			this.MainSplit.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
			this.MainSplit.ResumeLayout(false);
			this.SetupPanel.ResumeLayout(false);
			this.groupErrors.ResumeLayout(false);
			this.groupErrors.PerformLayout();
			this.progressPanel.ResumeLayout(false);
			this.InvoiceDateFilterGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Microsoft.Reporting.WinForms.ReportViewer ReportView;
		private System.Windows.Forms.Label processingAnimation;
		private System.Windows.Forms.Panel SetupPanel;
		private System.Windows.Forms.GroupBox InvoiceDateFilterGroup;
		private System.Windows.Forms.Button GoButton;
		private System.Windows.Forms.Label processingAnimationNoView;
		private System.Windows.Forms.Panel progressPanel;
		private BackgroundProgressBar excelProgress1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label1;
		private AdvancedDateTimePicker dateTo;
		private AdvancedDateTimePicker dateFrom;
		private System.Windows.Forms.Label labelResult;
		private System.Windows.Forms.GroupBox groupErrors;
		private System.Windows.Forms.TextBox textErrorReport;
	}
}
