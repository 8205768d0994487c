/*
 * Runs a drawdown wizard on one form by switching which of four full-size panels is visible: a
 * start page with location and faculty filters and a history grid, a calculating page, a detail
 * page with per-fee-type totals, and a saving page. Begin stores the chosen filters in fields,
 * takes a snapshot of the latest drawdown number, and fills the drawdownable rows on a
 * BackgroundWorker; that worker's completion handler picks the next page. Save reads the latest
 * drawdown number again and only writes if it still matches the snapshot. It then inserts a header
 * and one detail per row on a second worker and opens the new drawdown's report. The locationNo,
 * crtNo, lastDrawdownNo and drawdownId fields carry state between these steps and threads, and the
 * resize handlers keep each page's controls centred.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.DrawdownsTableAdapters;
using static SelnoVel.Stars.StarsDB.Enums.Financial;

namespace SelnoVel.Stars.Forms
{
    public partial class DrawdownsWindow : Form
    {
        #region Private Fields

        private readonly DataLoadHelper _dataLoadHelper;

        /// <summary>
        /// Rows saved per progress report. It is also the progress bar's Step, so each report moves
        /// the bar by exactly the rows written since the previous report.
        /// </summary>
        private const int STEPSIZE = 10;
        /// <summary>
        /// Created in code rather than in the designer's components container, so the Disposed
        /// handler releases it by hand.
        /// </summary>
        private BindingSource cRSETYPEBindingSource;
        /// <summary>
        /// Latest drawdown number read when the calculation started; buttonSave_Click compares a
        /// fresh read against it to detect a drawdown saved in the meantime.
        /// </summary>
        private int? lastDrawdownNo;
        /// <summary>
        /// Start-page filters, where null means no filter. They are set in buttonBegin_Click before
        /// any worker starts, and both workers read them.
        /// </summary>
        private int? locationNo;
        private int? crtNo;
        /// <summary>
        /// Id returned by the header insert on the saving worker; the completion handler reads it
        /// to open the new report.
        /// </summary>
        int drawdownId;

        #endregion

        #region Init/Deinit Functions

        public DrawdownsWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            Icon = Properties.Resources.mainicon;
            // Must exist before BindComboBoxes, because the location combo's SelectedIndexChanged
            // handler sets its Filter.
            cRSETYPEBindingSource = new UIThreadSafeBindingSource(drawdowns.CRSE_TYPE);
            CalculatedDetailDataGrid.AutoGenerateColumns = false;
            dataPreviousDrawdowns.AutoGenerateColumns = false;

            // Binding comes first so SetPermissions can select the user's location among items
            // that are already loaded.
            BindComboBoxes();
            SetPermissions();
            // With a single location the location filter stays at (All) because its combo is
            // hidden, and the history grid drops its Location column.
            if (!Globals.Configuration.MultiLocation)
            {
                labelBeginTitle.Text = "Please select the faculty to draw down from.";
                labelLocation.Visible = false;
                comboLocation.Visible = false;
                dataPreviousDrawdowns.Columns.Remove(lOCATIONNAMEDataGridViewTextBoxColumn);
            }
            LoadPreviousDrawdowns();

            Disposed += new EventHandler(DrawdownsWindow_Disposed);
            Shown += new EventHandler(DrawdownsWindow_Shown);
        }

        /// <summary>
        /// Lays out every page, hidden ones included, once the form has its real size, so each page
        /// looks right the first time it is shown.
        /// </summary>
        void DrawdownsWindow_Shown(object sender, EventArgs e)
        {
            ResizeAndRepositionAllControls();
        }

        private void LoadPreviousDrawdowns()
        {
            // Called from the constructor and again from Back, so returning to the start page
            // refreshes the history grid.
            _dataLoadHelper.TryLoad(
                () => p_LIST_PREVIOUS_DRAWDOWNSTableAdapter.Fill(drawdowns.P_LIST_PREVIOUS_DRAWDOWNS),
                "Previous Drawdowns");

            _dataLoadHelper.ShowWarningIfNeeded();
        }

        private void SetPermissions()
        {
            // Users tied to a location get it preselected and locked. Changing the selection
            // raises comboLocation_SelectedIndexChanged, which filters the faculty list to match.
            if (Globals.CurrentUser.RestrictLocation)
            {
                comboLocation.SelectedValue = Globals.CurrentUser.LocationNo;
                comboLocation.Enabled = false;
            }
        }

        private void DrawdownsWindow_Disposed(object sender, EventArgs e)
        {
            // Dispose releases the container-managed components; this binding source is not in
            // that container.
            cRSETYPEBindingSource.DisposeIfNotNull();
            cRSETYPEBindingSource = null;
        }

        private void BindComboBoxes()
        {
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)");

            // Faculties are loaded into the dataset table behind cRSETYPEBindingSource, and the
            // location combo's handler later narrows this list with a filter.
            using (DataSets.DrawdownsTableAdapters.CRSE_TYPETableAdapter ctta = new DataSets.DrawdownsTableAdapters.CRSE_TYPETableAdapter().NoTimeout())
            {
                ctta.Fill(drawdowns.CRSE_TYPE);
            }
            comboFaculty.ValueMember = "CRT_NO";
            comboFaculty.DisplayMember = "CRT_NAME";
            comboFaculty.DataSource = cRSETYPEBindingSource;
            // Start with no faculty chosen, which Begin reads as no faculty filter.
            comboFaculty.SelectedValue = DBNull.Value;
        }

        protected override void OnLoad(EventArgs e)
        {
            Icon = Properties.Resources.mainicon;
            base.OnLoad(e);
        }
        #endregion Init/Deinit Functions

        #region Background Worker

        /// <summary>
        /// Runs on the UI thread after the fill worker ends. The bar switches from Marquee to a
        /// full continuous bar, and DoCalculateAsync turns Marquee back on for the next run. An
        /// error or an empty result returns to the start page; otherwise the summary and the detail
        /// grid are shown.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressCalculating.Style = ProgressBarStyle.Continuous;
            progressCalculating.Value = progressCalculating.Maximum;

            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CalculatingPagePanel.Visible = false;
                StartPagePanel.Visible = true;
                return;
            }

            #region No Drawdowns
            if (!drawdowns.P_LIST_NEW_DRAWDOWNABLES.Any())
            {
                MessageBox.Show(this, "Nothing to draw down right now - the cupboard is bare!",
                    "Empty Handed! 🤷", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CalculatingPagePanel.Visible = false;
                StartPagePanel.Visible = true;
            }
            #endregion
            #region Drawdowns
            else
            {
                PopulateSummaryPage();
                // The table was filled off the UI thread, so the grid is told to re-read its rows;
                // false keeps the column schema as it is.
                pLISTNEWDRAWDOWNABLESBindingSource.ResetBindings(false);
                CalculatingPagePanel.Visible = false;
                CalculatedDetailPagePanel.Visible = true;
            }
            #endregion
        }

        /// <summary>
        /// Removes the user's Fee Type filter from the detail grid, so a new result set is not
        /// hidden by a filter chosen for the old one.
        /// </summary>
        private void ClearSummaryFilter()
        {
            fEEDEFNODataGridViewTextBoxColumn.SetFilter(null);
        }

        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread and reads the fields set in buttonBegin_Click, so no control
            // is touched here.
            PopulateDrawdowns(locationNo, crtNo);
        }

        private void PopulateDrawdowns(int? locationNo, int? crtNo)
        {
            // A timeout of 0 lets the fill run for as long as the query needs.
            p_LIST_NEW_DRAWDOWNABLESTableAdapter.SetSelectCommandTimeout(0);
            p_LIST_NEW_DRAWDOWNABLESTableAdapter.Fill(drawdowns.P_LIST_NEW_DRAWDOWNABLES, locationNo, crtNo);
        }

        /// <summary>
        /// Writes one header and then one detail per loaded row, all through one adapter, saving
        /// the values exactly as shown on the detail page. Example with 25 rows: j reaches 0 after
        /// rows 10 and 20, so two reports move the bar to 20, and the completion handler fills it
        /// to 25.
        /// </summary>
        private void SaveDrawdowns(BackgroundWorker worker)
        {
            using (var qta = new QueriesTableAdapter().NoTimeout())
            {
                // The returned id links every detail row to this header and is later used to open
                // the report.
                drawdownId = qta.P_INSERT_DRAWDOWN(DateTime.Today, Globals.CurrentUser.UserNo, crtNo, locationNo);

                int j = STEPSIZE;
                foreach (Drawdowns.P_LIST_NEW_DRAWDOWNABLESRow fee in drawdowns.P_LIST_NEW_DRAWDOWNABLES)
                {
                    qta.P_INSERT_DRAWDOWN_DETAILS(drawdownId, fee.IND_NO, fee.DRAW_AMOUNT, fee.INV_AMOUNT, fee.CXL_AMOUNT,
                            fee.ADJ_INV_AMOUNT, fee.CRED_AMOUNT, fee.DEB_AMOUNT, fee.ADJ_CRED_AMOUNT,
                            fee.DRAWED_AMOUNT, fee.DRAWABLE_AMOUNT, fee.TOTAL_DRAWABLE, fee.COMM_CREDITED);

                    if (--j == 0)
                    {
                        j = STEPSIZE;
                        worker.ReportProgress(STEPSIZE);
                    }
                }
            }
        }

        private void savingWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Each report stands for STEPSIZE rows, which matches the Step set in DoSaveAsync.
            progressSaving.PerformStep();
        }

        /// <summary>
        /// On error the detail page comes back with its rows intact, so Save can be tried again. On
        /// success the new drawdown's report opens and this window closes.
        /// </summary>
        private void savingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressSaving.Value = progressSaving.Maximum;

            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SavingPagePanel.Visible = false;
                CalculatedDetailPagePanel.Visible = true;
                return;
            }

            ShowDrawdownReport(drawdownId);
            Close();
        }

        private void savingWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The sender is the worker itself, which SaveDrawdowns needs in order to call
            // ReportProgress.
            SaveDrawdowns((BackgroundWorker)sender);
        }

        #endregion Background Worker

        #region Start Page
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonBegin_Click(object sender, EventArgs e)
        {
            StartPagePanel.Visible = false;
            CalculatingPagePanel.Visible = true;
            // A DBNull or null value is the "(All)" entry or no selection. It becomes a null parameter,
            // meaning no filter on location or faculty.
            locationNo = comboLocation.SelectedValue is DBNull ? (int?)null : (int)comboLocation.SelectedValue;
            crtNo = comboFaculty.SelectedValue == null || comboFaculty.SelectedValue is DBNull ? (int?)null : (int)comboFaculty.SelectedValue;

            DoCalculateAsync();
        }

        /// <summary>
        /// The last drawdown number is read synchronously before the worker starts. Any drawdown
        /// saved after this snapshot, even during the fill, therefore makes Save's check fail. A
        /// new worker is created for each run, and only its UI-thread completion handler touches
        /// controls.
        /// </summary>
        private void DoCalculateAsync()
        {
            progressCalculating.Style = ProgressBarStyle.Marquee;
            using (var qta = new QueriesTableAdapter().NoTimeout())
            {
                lastDrawdownNo = qta.P_GET_LAST_DRAWDOWN_NO(locationNo, crtNo);
            }

            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += bgw_DoWork;
            bgw.RunWorkerCompleted += bgw_RunWorkerCompleted;
            bgw.RunWorkerAsync();
        }
        #endregion Start Page

        #region Summary Page

        /// <summary>
        /// Totals DRAW_AMOUNT per fee type and lays the lines alternately into the left and right
        /// panels, left first, then adds a bold total. Example with three fee types: left, right,
        /// left, and the total (i = 4) goes right. The left panel always gets the odd lines, so it
        /// is never shorter than the right, which RepositionConfirmFeesPanels relies on.
        /// </summary>
        private void PopulateSummaryPage()
        {
            ConfirmFeesLayoutPanelL.SuspendLayout();
            ConfirmFeesLayoutPanelR.SuspendLayout();

            // Removes the designer's sample labels and any lines left from an earlier calculation.
            ConfirmFeesLayoutPanelL.Controls.Clear();
            ConfirmFeesLayoutPanelR.Controls.Clear();

            // The query is deferred, so the loop and the Sum below each run the grouping again.
            var firstEntries = from fee in drawdowns.P_LIST_NEW_DRAWDOWNABLES
                               group fee by fee.FEE_DEF_NO into typeGroups
                               select new { FeeType = (FeeDefNo)typeGroups.Key, Amount = typeGroups.Sum(type => type.DRAW_AMOUNT) };

            int i = 0;
            foreach (var item in firstEntries)
            {
                // Each panel has two columns, so a name label and its amount label together fill
                // one row.
                AddSumsControls((++i) % 2 == 1 ? ConfirmFeesLayoutPanelL : ConfirmFeesLayoutPanelR, item.FeeType, item.Amount);
            }
            AddSumsControls((++i) % 2 == 1 ? ConfirmFeesLayoutPanelL : ConfirmFeesLayoutPanelR, null, firstEntries.Sum(x => x.Amount));
            ConfirmFeesLayoutPanelR.ResumeLayout(true);
            ConfirmFeesLayoutPanelL.ResumeLayout(true);
        }

        /// <summary>
        /// Adds one line of the summary to <paramref name="panel"/>: the fee type's name and its
        /// amount, or "Total" in bold for the grand total (no fee type).
        /// </summary>
        private void AddSumsControls(TableLayoutPanel panel, FeeDefNo? feeType, decimal amount)
        {
            var font = new Font("Arial", 12F, feeType == null ? FontStyle.Bold : FontStyle.Regular);
            panel.Controls.Add(new Label { AutoSize = true, Font = font, Margin = new Padding(4, 0, 4, 0), Padding = new Padding(4, 7, 4, 7), Text = feeType == null ? "Total" : feeType.Value.GetDescription() });
            // Uses the current culture's currency format, the same as the grid's c-formatted
            // columns.
            panel.Controls.Add(new Label { AutoSize = true, Font = font, Margin = new Padding(4, 0, 4, 0), Padding = new Padding(4, 7, 4, 7), Text = string.Format("{0:c}", amount) });
        }

        /// <summary>
        /// Narrows the faculty list to the chosen location plus faculties with no location, and
        /// (All) clears the filter. For location 3 the filter is LOCATION_NO = 3 OR LOCATION_NO IS
        /// NULL. The faculty choice is restored afterwards, and if the filter removed it the combo
        /// falls back to no faculty.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboLocation.SelectedIndex == -1)
                return;

            var crtSelected = comboFaculty.SelectedValue;
            cRSETYPEBindingSource.Filter = (comboLocation.SelectedValue == DBNull.Value
                ? ""
                : "LOCATION_NO = " + comboLocation.SelectedValue + " OR LOCATION_NO IS NULL");
            comboFaculty.SelectedValue = crtSelected;

            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Shadows the field: this local holds the fresh number, and this.lastDrawdownNo holds
            // the snapshot taken when the calculation started.
            int? lastDrawdownNo;
            using (var qta = new QueriesTableAdapter().NoTimeout())
            {
                lastDrawdownNo = qta.P_GET_LAST_DRAWDOWN_NO(locationNo, crtNo);
            }
            // A different number means the latest drawdown changed after the snapshot, so the
            // amounts shown may no longer be current.
            if (this.lastDrawdownNo != lastDrawdownNo)
            {
                if (MessageBox.Show(this, "Someone else beat you to it! The numbers have shifted while you were working." +
                    "\n\nWant to refresh and get the latest figures?", "Plot Twist! 🔄", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    CalculatedDetailPagePanel.Visible = false;
                    CalculatingPagePanel.Visible = true;

                    // Declining leaves the detail page open and saves nothing. Accepting clears
                    // the rows and the filter and recalculates, which takes a new snapshot.
                    drawdowns.P_LIST_NEW_DRAWDOWNABLES.Clear();
                    ClearSummaryFilter();
                    DoCalculateAsync();
                }
            }
            else
            {
                CalculatedDetailPagePanel.Visible = false;
                SavingPagePanel.Visible = true;

                DoSaveAsync();
            }
        }

        private void DoSaveAsync()
        {
            BackgroundWorker bgw = new BackgroundWorker { WorkerReportsProgress = true };
            bgw.DoWork += savingWorker_DoWork;
            bgw.ProgressChanged += savingWorker_ProgressChanged;
            bgw.RunWorkerCompleted += savingWorker_RunWorkerCompleted;

            // The bar counts rows, and the completion handler sets it to Maximum to cover the last
            // partial step.
            progressSaving.Maximum = drawdowns.P_LIST_NEW_DRAWDOWNABLES.Count;
            progressSaving.Step = STEPSIZE;
            progressSaving.Value = 0;
            bgw.RunWorkerAsync();
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Back reloads the history and clears the calculated rows and filter, so the next
            // Begin starts from an empty table.
            LoadPreviousDrawdowns();
            CalculatedDetailPagePanel.Visible = false;
            StartPagePanel.Visible = true;

            drawdowns.P_LIST_NEW_DRAWDOWNABLES.Clear();
            ClearSummaryFilter();
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            using (ExcelDocument excelDoc = ExcelDocument.NewWorkbook(1))
            {
                excelDoc.ExportData(CalculatedDetailDataGrid);
                excelDoc.ShowDocument();
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            using (QuickPrinter printer = new QuickPrinter(CalculatedDetailDataGrid) { Title = "Drawdown Details" })
            {
                printer.DoPrintPreview(this, true);
            }
        }
        #endregion Summary Page

        #region Design Handlers

        private void StartPagePanel_Resize(object sender, EventArgs e)
        {
            ResizeAndRepositionStartPageControls();
        }

        /// <summary>
        /// Centres Begin, places both labels at a quarter of the panel width, and runs the combos
        /// from the widest label to about three quarters. Example at width 933: halfWidth is 466
        /// and Begin's left is 466 - 57 = 409, with the labels at 233. With label widths 62 and 53
        /// and margins of 4, the combos get width 466 - 62 - 4 - 4 = 396, starting at 233 + 62 + 4
        /// + 4 = 303.
        /// </summary>
        private void ResizeAndRepositionStartPageControls()
        {
            int halfWidth = StartPagePanel.Width / 2;

            buttonBegin.Location = new Point(halfWidth - buttonBegin.Width / 2, buttonBegin.Top);

            var labelWidth = halfWidth - halfWidth / 2;
            labelLocation.Left = labelWidth;
            labelFaculty.Left = labelWidth;

            var oldLabelWidth = Math.Max(labelLocation.Width, labelFaculty.Width);
            var oldLabelRightMargin = Math.Max(labelLocation.Right + labelLocation.Margin.Right, labelFaculty.Right + labelFaculty.Margin.Right);

            comboLocation.Width = halfWidth - oldLabelWidth - labelLocation.Margin.Right - comboLocation.Margin.Left;
            comboLocation.Left = oldLabelRightMargin + comboLocation.Margin.Left;
            comboFaculty.Width = halfWidth - oldLabelWidth - labelFaculty.Margin.Right - comboFaculty.Margin.Left;
            comboFaculty.Left = oldLabelRightMargin + comboFaculty.Margin.Left;
        }

        private void SavingPagePanel_Resize(object sender, EventArgs e)
        {
            labelSavingBePatient.CenterParentHorizontal();
            labelSavingPleaseWait.CenterParentHorizontal();
            progressSaving.CenterParentHorizontal();

            CenterSavingPageControlsVertical();
        }

        /// <summary>
        /// Moves the three saving-page controls by one shared offset, so the block from the Please
        /// wait label to the Be patient label is centred and the spacing inside it stays the same.
        /// Example: top 199, bottom 380 and height 603 give newTop 301 - 90 = 211, so everything
        /// moves down 12.
        /// </summary>
        private void CenterSavingPageControlsVertical()
        {
            var totalBlockHeight = labelSavingBePatient.Bottom - labelSavingPleaseWait.Top;
            var newTop = (SavingPagePanel.ClientSize.Height / 2) - (totalBlockHeight / 2);
            var change = newTop - labelSavingPleaseWait.Top;
            if (change != 0)
            {
                labelSavingPleaseWait.Top += change;
                progressSaving.Top += change;
                labelSavingBePatient.Top += change;
            }
        }

        /// <summary>
        /// Auto-sized labels resize when their text or font changes, so they are centred again
        /// here.
        /// </summary>
        private void labelSavingBePatient_Resize(object sender, EventArgs e)
        {
            labelSavingBePatient.CenterParentHorizontal();
            CenterSavingPageControlsVertical();
        }

        private void labelSavingPleaseWait_Resize(object sender, EventArgs e)
        {
            labelSavingPleaseWait.CenterParentHorizontal();
            CenterSavingPageControlsVertical();
        }

        private void progressSaving_Resize(object sender, EventArgs e)
        {
            progressSaving.CenterParentHorizontal();
        }

        private void CalculatingPagePanel_Resize(object sender, EventArgs e)
        {
            labelCalculatingBePatient.CenterParentHorizontal();
            labelCalculatingPleaseWait.CenterParentHorizontal();
            progressCalculating.CenterParentHorizontal();

            CenterCalculatingPageControlsVertical();
        }

        /// <summary>
        /// Same centring as the saving page, applied to the calculating page's controls.
        /// </summary>
        private void CenterCalculatingPageControlsVertical()
        {
            var totalBlockHeight = labelCalculatingBePatient.Bottom - labelCalculatingPleaseWait.Top;
            var newTop = (CalculatingPagePanel.ClientSize.Height / 2) - (totalBlockHeight / 2);
            var change = newTop - labelCalculatingPleaseWait.Top;
            if (change != 0)
            {
                labelCalculatingPleaseWait.Top += change;
                progressCalculating.Top += change;
                labelCalculatingBePatient.Top += change;
            }
        }

        private void labelCalculatingBePatient_Resize(object sender, EventArgs e)
        {
            labelCalculatingBePatient.CenterParentHorizontal();
            CenterCalculatingPageControlsVertical();
        }

        private void labelCalculatingPleaseWait_Resize(object sender, EventArgs e)
        {
            labelCalculatingPleaseWait.CenterParentHorizontal();
            CenterCalculatingPageControlsVertical();
        }

        private void progressCalculating_Resize(object sender, EventArgs e)
        {
            progressCalculating.CenterParentHorizontal();
        }

        private void CalculatedDetailPagePanel_Resize(object sender, EventArgs e)
        {
            RepositionConfirmFeesPanels();
        }

        private void ConfirmFeesLayoutPanelL_Resize(object sender, EventArgs e)
        {
            RepositionConfirmFeesPanels();
        }

        private void ConfirmFeesLayoutPanelR_Resize(object sender, EventArgs e)
        {
            RepositionConfirmFeesPanels();
        }

        private void ResizeAndRepositionAllControls()
        {
            labelCalculatingPleaseWait.CenterParentHorizontal();
            labelCalculatingBePatient.CenterParentHorizontal();
            progressCalculating.CenterParentHorizontal();
            CenterCalculatingPageControlsVertical();

            labelSavingPleaseWait.CenterParentHorizontal();
            labelSavingBePatient.CenterParentHorizontal();
            progressSaving.CenterParentHorizontal();
            CenterSavingPageControlsVertical();

            RepositionConfirmFeesPanels();

            ResizeAndRepositionStartPageControls();
        }

        /// <summary>
        /// Splits the free width into three equal gaps around the two summary panels and sizes the
        /// top pane to fit the left panel. Example: 933 - 229 - 229 = 475 gives a gap of 158, so
        /// the left panel sits at 158 and the right at 158 + 229 + 158 = 545. The extra 3 pixels
        /// keep the pane slightly taller than the panel.
        /// </summary>
        private void RepositionConfirmFeesPanels()
        {
            int actualWidth = CalculatedDetailPagePanel.ClientSize.Width - ConfirmFeesLayoutPanelL.Width - ConfirmFeesLayoutPanelR.Width;
            int actualPaddingWidth = actualWidth / 3;
            ConfirmFeesLayoutPanelL.Left = actualPaddingWidth;
            ConfirmFeesLayoutPanelR.Left = ConfirmFeesLayoutPanelL.Right + actualPaddingWidth;
            splitContainerCalculated.SplitterDistance = ConfirmFeesLayoutPanelL.Bottom + ConfirmFeesLayoutPanelL.Margin.Bottom + 3;
        }

        private void dataPreviousDrawdowns_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the column header.
            if (e.RowIndex < 0)
                return;

            // The bound item is a DataRowView over the typed previous-drawdowns row, which carries
            // the drawdown number.
            var row = (DataRowView)dataPreviousDrawdowns.Rows[e.RowIndex].DataBoundItem;
            var drawdown = (Drawdowns.P_LIST_PREVIOUS_DRAWDOWNSRow)row.Row;

            ShowDrawdownReport(drawdown.DRAWDOWN_NO);
        }

        /// <summary>
        /// Looks up an open report window for this drawdown number and focuses it; otherwise it
        /// opens a new one under this form's MDI parent.
        /// </summary>
        private void ShowDrawdownReport(int drawdownNo)
        {
            var drawdownDetailsViewForm = Globals.FindWindow<DrawdownDetailsViewWindow>(drawdownNo);
            if (drawdownDetailsViewForm != null)
            {
                drawdownDetailsViewForm.Focus();
            }
            else
            {
                drawdownDetailsViewForm = new DrawdownDetailsViewWindow(drawdownNo) { MdiParent = MdiParent };
                drawdownDetailsViewForm.Show();
            }
        }
        #endregion Design Handlers



        private void CalculatedDetailDataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Matching by DataPropertyName finds the fee type column even after the user reorders
            // columns, and its numeric value is shown as the FeeDefNo description.
            if (CalculatedDetailDataGrid.Columns[e.ColumnIndex].DataPropertyName == "FEE_DEF_NO")
                e.ShowEnumDescription(typeof(FeeDefNo));
        }
    }
}
