/*
 * Lets the user filter agents by status, country and category, fills the agent report data set on
 * a background worker, and then exports that data to an Excel workbook on a second worker.
 * ExcelButton_Click disables the button and calls RunReport, which snapshots the filter controls
 * into ProcedureArguments and runs reportWorker_DoWork. When that succeeds, the continuation calls
 * ExcelExport, which reads the same agentReport.AgentData table that DoWork filled. The two
 * workers never run at once, because the export is started only from the report's completion
 * handler. Button state is shared between the success path and the failure callback.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.AgentReportTableAdapters;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using System.Drawing;
using static SelnoVel.Stars.StarsConfiguration;
using System.Linq;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;
using static SelnoVel.Stars.DataSets.SystemConfiguration;

namespace SelnoVel.Stars.Forms
{
    internal partial class AgentReportWindow : ActionsWindow
    {
        ActionItemsGroup ActionsGroup;

        public AgentReportWindow()
        {
            InitializeComponent();

            InitializeActionItems();

            // Runs after InitializeComponent, because the designer creates the adapter field that
            // this call configures.
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(this.AgentReportTableAdapter, 0);

            PopulateListBoxes();

            ActionItemsLayout.Visible = false;
        }

        /// <summary>
        /// Both lists start with every item checked, so the default report covers all countries and
        /// all agent categories.
        /// </summary>
        void PopulateListBoxes()
        {
            listCountries.BeginUpdate();
            listCountries.Items.AddRange(Globals.Configuration.DataTables.COUNTRY.Select(row => new CountryInfo(row)).ToArray());
            for (int i = 0; i < listCountries.Items.Count; i++)
            {
                listCountries.SetItemChecked(i, true);
            }
            listCountries.EndUpdate();

            listCategories.BeginUpdate();
            // Only lookup codes of the agent category type are listed, and each is wrapped in
            // CategoryInfo so that RunReport can read LOOKUP_CODE_NO from the checked items.
            listCategories.Items.AddRange(Globals.Configuration.DataTables.LOOKUP_CODE.Where(dataRow => dataRow.LOOKUP_TYPE_NO == StarsDB.Codes.LookupType.Category.Agent).Select(row => new CategoryInfo(row)).ToArray());
            for (int i = 0; i < listCategories.Items.Count; i++)
            {
                listCategories.SetItemChecked(i, true);
            }
            listCategories.EndUpdate();
        }

        /// <summary>
        /// Builds an "Export" group with one Excel button, but the constructor hides
        /// ActionItemsLayout, so ExcelButton is the visible route to an export.
        /// </summary>
        void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Export");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        /// <summary>
        /// The Excel item calls ExcelExport directly, without RunReport, so it exports whatever
        /// AgentData already holds.
        /// </summary>
        void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Excel": ExcelExport(); break;
            }
        }

        /// <summary>
        /// The filter values are read here on the UI thread and passed as the worker argument,
        /// because DoWork runs on a pool thread where controls must not be touched. Only checked
        /// items go into the lists, so "None" sends empty lists. UseReportArea chooses which
        /// "Gathering data." label is shown.
        /// </summary>
        void RunReport(bool UseReportArea, Action finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;
            ShowProcessingAnimation(UseReportArea);

            var reportMonitor = new BackgroundWorker();

            reportMonitor.DoWork += reportWorker_DoWork;
            reportMonitor.RunWorkerCompleted += (s, e) =>
            {
                reportWorker_RunWorkerCompletedNoView(s, e);
                // The completion handler runs first, then the caller's continuation, so the
                // animation and cursor are reset before the export starts. The continuation is
                // called only when e.Error is not set.
                if (e.Error == null) finishedAction();
            };
            reportMonitor.RunWorkerAsync(new ProcedureArguments()
            {
                showActive = checkActive.Checked,
                showInactive = checkInactive.Checked,
                countries = listCountries.CheckedItems.Cast<CountryInfo>().Select(country => country.COUNTRY_NO).ToList(),
                categories = listCategories.CheckedItems.Cast<CategoryInfo>().Select(category => category.LOOKUP_CODE_NO).ToList(),
                includeNoCategory = checkIncludeNoCategories.Checked,
            });
        }

        /// <summary>
        /// If the window was closed while the worker ran, its controls are skipped and only the
        /// global status is reset. It always hides the setup-panel label, which matches
        /// ExcelButton_Click passing false.
        /// </summary>
        private void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(false);
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                // On failure, EnableButtons is handed to the failure helper, because the export
                // continuation that would otherwise re-enable the button is skipped.
                ReportWindowSupport.ReportRunFailed(this, e.Error, new Action(() => EnableButtons()));
            }
        }

        /// <summary>
        /// An immutable snapshot of the filter state, passed from the UI thread to the worker.
        /// </summary>
        struct ProcedureArguments
        {
            public bool showActive;
            public bool showInactive;
            public List<int> countries;
            public List<int> categories;
            public bool includeNoCategory;
        }

        /// <summary>
        /// Any exception from Fill or PopulateCommRateColumn ends up in e.Error of the completion
        /// handler rather than being thrown on the UI thread.
        /// </summary>
        void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var arguments = (ProcedureArguments)e.Argument;

            // The integer tables built from the ID lists are disposed as soon as Fill returns. The
            // commission column is computed afterwards, from the filled rows only.
            using (var countries = StarsDB.CreateIntTable(arguments.countries))
            using (var categories = StarsDB.CreateIntTable(arguments.categories))
            {
                AgentReportTableAdapter.Fill(agentReport.AgentData, countries, categories, arguments.showActive, arguments.showInactive, arguments.includeNoCategory);
            }

            agentReport.AgentData.PopulateCommRateColumn();
        }

        void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea) processingAnimation.Visible = true;
            else processingAnimationNoView.Visible = true;

        }

        /// <summary>
        /// Uses integer division. For example, SetupPanel width 343 and label width 171 give 171 -
        /// 85 = 86 as the left edge. Only the setup-panel label's horizontal position is changed,
        /// and its Top stays at the designer value.
        /// </summary>
        void CenterProcessingAnimation()
        {
            processingAnimation.Location =
                new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimationNoView.Width / 2;
        }

        void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea) processingAnimation.Visible = false;
            else processingAnimationNoView.Visible = false;
        }

        void AgentReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// The workbook is built off the UI thread, and progressPanel with excelProgress1 shows its
        /// progress in the meantime.
        /// </summary>
        protected void ExcelExport()
        {
            DisableButtons();
            BackgroundWorker excelWorker = new BackgroundWorker();

            excelWorker.DoWork += (s, e) =>
            {
                using (var excel = ExcelDocument.NewWorkbook(1))
                {
                    // Forwards workbook progress to the worker so that excelProgress1 can follow
                    // it. This needs WorkerReportsProgress to be true, and it is set below before
                    // RunWorkerAsync.
                    excel.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    excel.ExportData(agentReport.AgentData);
                    // The document is shown before the using block disposes the workbook object.
                    excel.ShowDocument();
                }
            };

            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;
            // Runs on the UI thread. It unbinds the progress bar and re-enables the button whether
            // the export succeeded or failed, then reports any error in a message box.
            excelWorker.RunWorkerCompleted += (s, e) =>
            {
                progressPanel.Visible = false;
                excelProgress1.Worker = null;
                EnableButtons();
                if (e.Error != null)
                {
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };

            progressPanel.Visible = true;

            excelWorker.RunWorkerAsync();
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            // The button is enabled again when the export worker has finished the workbook.
            RunReport(false, new Action(() => 
            {
                ExcelExport();
            }));
        }

        void DisableButtons()
        {
            ExcelButton.Enabled = false;
        }

        void EnableButtons()
        {
            ExcelButton.Enabled = true;
        }

        private void AgentReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// The cast relies on PopulateListBoxes adding only CountryInfo items. The checkbox text is
        /// the country name, while RunReport reads COUNTRY_NO.
        /// </summary>
        private void listCountries_Format(object sender, ListControlConvertEventArgs e)
        {
            var country = (CountryInfo)e.ListItem;
            e.Value = country.COUNTRY_NAME;
        }

        /// <summary>
        /// The cast relies on PopulateListBoxes adding only CategoryInfo items, and NAME is the
        /// displayed text.
        /// </summary>
        private void listCategories_Format(object sender, ListControlConvertEventArgs e)
        {
            var category = (CategoryInfo)e.ListItem;
            e.Value = category.NAME;
        }

        private void buttonCountryAll_Click(object sender, EventArgs e)
        {
            listCountries.BeginUpdate();
            for (int i = 0; i < listCountries.Items.Count; i++)
            {
                listCountries.SetItemChecked(i, true);
            }
            listCountries.EndUpdate();
        }

        private void buttonCountryNone_Click(object sender, EventArgs e)
        {
            listCountries.BeginUpdate();
            for (int i = 0; i < listCountries.Items.Count; i++)
            {
                listCountries.SetItemChecked(i, false);
            }
            listCountries.EndUpdate();
        }

        /// <summary>
        /// Flips each item's own state, so with three countries checked as yes, no, yes, the result
        /// is no, yes, no.
        /// </summary>
        private void buttonCountryInvert_Click(object sender, EventArgs e)
        {
            listCountries.BeginUpdate();
            for (int i = 0; i < listCountries.Items.Count; i++)
            {
                listCountries.SetItemChecked(i, !listCountries.GetItemChecked(i));
            }
            listCountries.EndUpdate();
        }

        private void buttonCategoryAll_Click(object sender, EventArgs e)
        {
            listCategories.BeginUpdate();
            for (int i = 0; i < listCategories.Items.Count; i++)
            {
                listCategories.SetItemChecked(i, true);
            }
            listCategories.EndUpdate();
        }

        private void buttonCategoryNone_Click(object sender, EventArgs e)
        {
            listCategories.BeginUpdate();
            for (int i = 0; i < listCategories.Items.Count; i++)
            {
                listCategories.SetItemChecked(i, false);
            }
            listCategories.EndUpdate();
        }

        /// <summary>
        /// Flips each category separately. It leaves checkIncludeNoCategories unchanged, because
        /// that is a separate filter.
        /// </summary>
        private void buttonCategoryInvert_Click(object sender, EventArgs e)
        {
            listCategories.BeginUpdate();
            for (int i = 0; i < listCategories.Items.Count; i++)
            {
                listCategories.SetItemChecked(i, !listCategories.GetItemChecked(i));
            }
            listCategories.EndUpdate();
        }
    }
}
