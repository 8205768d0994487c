using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace SelnoVel.Stars.Forms
{
    partial class DrawdownDetailsViewWindow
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
            ReportDataSource UnearnedFeesReport_P_UNEARNED_FEES_REPORT = new ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawdownDetailsViewWindow));
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.processingAnimation = new Label();
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.processingAnimationNoView = new System.Windows.Forms.Label();
            this.PDFButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.ExcelButton = new System.Windows.Forms.Button();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
            this.TopSplit.Panel1.Controls.Add(this.SetupPanel);
            this.TopSplit.Panel2.Controls.Add(this.processingAnimation);
            this.TopSplit.Panel2.Controls.Add(this.ReportView);
            this.TopSplit.Panel2Collapsed = true;
            this.TopSplit.Size = new System.Drawing.Size(531, 432);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(531, 465);
            this.MainSplit.SplitterDistance = 432;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(431, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Size = new System.Drawing.Size(431, 32);
            // 
            // ReportView
            // 
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            UnearnedFeesReport_P_UNEARNED_FEES_REPORT.Name = "UnearnedFeesReport_P_UNEARNED_FEES_REPORT";
            UnearnedFeesReport_P_UNEARNED_FEES_REPORT.Value = null;
            this.ReportView.LocalReport.DataSources.Add(UnearnedFeesReport_P_UNEARNED_FEES_REPORT);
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
            this.processingAnimation.BackColor = Color.White;
            this.processingAnimation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimation.ForeColor = Color.Black;
            this.processingAnimation.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
            this.processingAnimation.ImageAlign = ContentAlignment.TopCenter;
            this.processingAnimation.Location = new Point(385, 226);
            this.processingAnimation.Margin = new Padding(4, 0, 4, 0);
            this.processingAnimation.Name = "processingAnimation";
            this.processingAnimation.Size = new Size(300, 80);
            this.processingAnimation.TabIndex = 0;
            this.processingAnimation.Text = "Gathering data.";
            this.processingAnimation.TextAlign = ContentAlignment.BottomCenter;
            this.processingAnimation.Visible = false;
            // 
            // SetupPanel
            // 
            this.SetupPanel.Controls.Add(this.processingAnimationNoView);
            this.SetupPanel.Controls.Add(this.PDFButton);
            this.SetupPanel.Controls.Add(this.PrintButton);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Controls.Add(this.PreviewButton);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Margin = new System.Windows.Forms.Padding(4);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(531, 432);
            this.SetupPanel.TabIndex = 1;
            // 
            // processingAnimationNoView
            // 
            this.processingAnimationNoView.BackColor = System.Drawing.Color.Transparent;
            this.processingAnimationNoView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimationNoView.ForeColor = System.Drawing.Color.Black;
            this.processingAnimationNoView.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
            this.processingAnimationNoView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.processingAnimationNoView.Location = new System.Drawing.Point(152, 330);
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
            this.PDFButton.Location = new System.Drawing.Point(161, 379);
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
            this.PrintButton.Location = new System.Drawing.Point(269, 379);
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
            this.ExcelButton.Location = new System.Drawing.Point(53, 379);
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
            this.PreviewButton.Location = new System.Drawing.Point(377, 379);
            this.PreviewButton.Margin = new System.Windows.Forms.Padding(4);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(100, 37);
            this.PreviewButton.TabIndex = 2;
            this.PreviewButton.Text = "View";
            this.PreviewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // DrawdownDetailsViewWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(531, 465);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "DrawdownDetailsViewWindow";
            this.Text = "Drawdown Details";
            this.Shown += new System.EventHandler(this.DrawdownDetailsViewWindow_Shown);
            this.Resize += new System.EventHandler(this.DrawdownDetailsViewWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
