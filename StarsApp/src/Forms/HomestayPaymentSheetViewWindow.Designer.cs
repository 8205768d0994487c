using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace SelnoVel.Stars.Forms
{
    internal class HomestayPaymentSheetViewWindow : ActionsWindow, IDisposable
    {
        #region Fields

        private ActionItemsGroup ActionsGroup;
        private BindingSource bindingSource;
        private DataSets.NewPaymentSchedule.HOMESTAY_PAYMENTSDataTable dataTable;
        private ReportViewer ReportView;
        private System.ComponentModel.IContainer components = null;

        #endregion
        #region Constructors (2)

        private HomestayPaymentSheetViewWindow(): base()
        {
            InitializeComponent();
            InitializeActionItems();
            Disposed += HomestayPaymentSheetViewWindow_Disposed;
        }

        void HomestayPaymentSheetViewWindow_Disposed(object sender, EventArgs e)
        {
            bindingSource.DisposeIfNotNull();
            bindingSource = null;
        }

        public HomestayPaymentSheetViewWindow(DataSets.NewPaymentSchedule.HOMESTAY_PAYMENTSDataTable dataTable)
            : this()
        {
            this.dataTable = dataTable;
            bindingSource = new UIThreadSafeBindingSource(dataTable, "");
        }

        #endregion
        #region Methods (8)

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            RunReport();
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Export");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Excel":
                    ExcelExport();
                    break;
                case "PDF":
                    PDFExport();
                    break;
            }
        }

        private void RunReport()
        {
            ReportView.LocalReport.SetParameters(new[]
				{
                    new ReportParameter("UserName", Globals.CurrentUser.UserName),
                    new ReportParameter("MultiLocation", Globals.Configuration.MultiLocation.ToString())
                });

            ReportView.LocalReport.DataSources.Add(new ReportDataSource("NewPaymentSchedule_HOMESTAY_PAYMENTS", bindingSource));

            ReportView.RefreshReport();
        }

        protected void ExcelExport()
        {
            using (ExcelDocument excelDoc = ExcelDocument.NewWorkbook(1))
            {
                excelDoc.ExportData(dataTable, x => ((DataSets.NewPaymentSchedule.HOMESTAY_PAYMENTSRow)x).Pay == 1);
                excelDoc.ShowDocument();
            }
        }

        protected void PDFExport()
        {
            var saveFileDialogue = new SaveFileDialog();
            saveFileDialogue.Filter = "Acrobat (PDF) File|*.pdf";
            saveFileDialogue.Title = "Save As";
            saveFileDialogue.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialogue.OverwritePrompt = true;
            saveFileDialogue.ShowDialog();
            if(saveFileDialogue.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, saveFileDialogue.FileName, true);
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomestayPaymentSheetViewWindow));
            ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(TopSplit)).BeginInit();
            TopSplit.Panel2.SuspendLayout();
            TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(MainSplit)).BeginInit();
            MainSplit.Panel1.SuspendLayout();
            MainSplit.Panel2.SuspendLayout();
            MainSplit.SuspendLayout();
            SuspendLayout();
            // 
            // TopSplit
            // 
            TopSplit.Margin = new System.Windows.Forms.Padding(5);
            // 
            // TopSplit.Panel2
            // 
            TopSplit.Panel2.Controls.Add(ReportView);
            TopSplit.Size = new System.Drawing.Size(912, 382);
            TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            MainSplit.Margin = new System.Windows.Forms.Padding(5);
            MainSplit.Size = new System.Drawing.Size(912, 415);
            MainSplit.SplitterDistance = 382;
            // 
            // CloseButton
            // 
            CloseButton.Location = new System.Drawing.Point(812, 0);
            CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            CloseButton.Size = new System.Drawing.Size(100, 32);
            // 
            // StatusBar
            // 
            StatusBar.Size = new System.Drawing.Size(812, 32);
            // 
            // ReportView
            // 
            ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            reportDataSource.Name = "UnearnedFeesReport_P_UNEARNED_FEES_REPORT";
            reportDataSource.Value = null;
            ReportView.LocalReport.DataSources.Add(reportDataSource);
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Homestay Payment Sheet.rdlc";
            ReportView.Location = new System.Drawing.Point(0, 0);
            ReportView.Margin = new System.Windows.Forms.Padding(4);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new System.Drawing.Size(785, 382);
            ReportView.TabIndex = 0;
            // 
            // HomestayPaymentSheetViewWindow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            ClientSize = new System.Drawing.Size(912, 415);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(5);
            Name = "HomestayPaymentSheetViewWindow";
            Text = "Accommodation Payment Sheet";
            TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(TopSplit)).EndInit();
            TopSplit.ResumeLayout(false);
            MainSplit.Panel1.ResumeLayout(false);
            MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(MainSplit)).EndInit();
            MainSplit.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion Methods
    }
}
