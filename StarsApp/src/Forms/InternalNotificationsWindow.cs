/*
 * Shows the current user's diary attention items in a grid with a check box per row. Checked rows
 * can be dismissed, and a double-clicked row opens its diary entry in a form chosen by diary type.
 * The queries table adapter fills a DataTable that is bound to the grid, and a computed NAME
 * column is added when the result lacks one. Dismissing, editing an entry or finding it missing
 * all end in LoadNotifications, which rebinds the grid and resets the Dismiss Selected button from
 * the check box column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
    internal partial class InternalNotificationsWindow : ActionsWindow
    {
        /// <summary>
        /// Holds the Dismiss Selected and Refresh buttons. It is created in the constructor, before
        /// OnLoad's first load, because UpdateDismissButtonState enables and disables an item on
        /// it.
        /// </summary>
        private ActionItemsGroup _actionsGroup;

        public InternalNotificationsWindow()
        {
            InitializeComponent();
            InitializeActionItems();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // MdiParent is not set inside the constructor, so placement waits until load.
            PositionAtBottom();
            LoadNotifications();
        }

        /// <summary>
        /// Sizes the window to 55% of the MDI client width, never under 600 unless the client is
        /// narrower, and 160 high, then pins it to the bottom-right corner with a 2-pixel gap.
        /// Example: a 1600x900 client gives width 880, x = 1600-880-2 = 718 and y = 900-160-2 =
        /// 738; an 800-wide client gives 440, raised to 600, so x = 198.
        /// </summary>
        private void PositionAtBottom()
        {
            if (MdiParent == null) return;

            // Find the MdiClient to get the area available to child windows.
            Control mdiClient = null;
            foreach (Control c in MdiParent.Controls)
            {
                if (c is MdiClient) { mdiClient = c; break; }
            }
            // Without an MdiClient the window keeps its designer size and location.
            if (mdiClient == null) return;

            int parentWidth = mdiClient.ClientSize.Width;
            int parentHeight = mdiClient.ClientSize.Height;

            int desiredWidth = (int)(parentWidth * 0.55);
            if (desiredWidth < 600) desiredWidth = Math.Min(600, parentWidth);
            Width = desiredWidth;
            Height = 160;

            const int leftMargin = 2;
            const int bottomMargin = 2;

            int x = parentWidth - desiredWidth - leftMargin;
            int y = parentHeight - Height - bottomMargin;
            // Clamps when the window is bigger than the client, keeping its top-left corner
            // visible.
            if (x < 0) x = 0;
            if (y < 0) y = 0;

            Location = new System.Drawing.Point(x, y);
        }

        private void InitializeActionItems()
        {
            _actionsGroup = new ActionItemsGroup("Actions");
            // Starts disabled and is enabled only while at least one row is checked.
            _actionsGroup.AddItem(new ActionButton("DismissSelected", "Dismiss Selected") { Enabled = false });
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));
            ActionItemsLayout.Controls.Add(_actionsGroup);
            _actionsGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroup_ActionItemClick);
        }

        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // Item names not matched here are ignored.
            switch (e.ItemName)
            {
                case "DismissSelected":
                    DismissSelected();
                    break;
                case "Refresh":
                    LoadNotifications();
                    break;
            }
        }

        /// <summary>
        /// Replacing the DataSource recreates every row. colCheckBox has no data property, so all
        /// check marks are cleared on each reload.
        /// </summary>
        private void LoadNotifications()
        {
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Loading notifications...");
                using (var ta = ExtendedTableAdapter.NoTimeout<SelnoVel.Stars.DataSets.DiaryTableAdapters.QueriesTableAdapter>(new SelnoVel.Stars.DataSets.DiaryTableAdapters.QueriesTableAdapter()))
                {
                    var data = ta.GetMyAttentionItems(Globals.CurrentUser.UserNo);
                    // The expression gives "CODE - First Last", or just "First Last" when
                    // CUST_CODE is null. The guard avoids adding a second column named NAME, which
                    // DataColumnCollection.Add rejects.
                    if (!data.Columns.Contains("NAME"))
                    {
                        var col = new DataColumn("NAME", typeof(string));
                        col.Expression = "IIF(CUST_CODE IS NULL, CUST_FNAME + ' ' + CUST_LNAME, CUST_CODE + ' - ' + CUST_FNAME + ' ' + CUST_LNAME)";
                        data.Columns.Add(col);
                    }
                    dataGrid.DataSource = data;
                }
                UpdateDismissButtonState();
                Globals.SetStatus("Ready");
            }
        }

        /// <summary>
        /// Can be called from any thread. Invoke blocks the caller until the reload has finished on
        /// the UI thread.
        /// </summary>
        public void RefreshNotifications()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(RefreshNotifications));
            }
            else
            {
                LoadNotifications();
            }
        }

        private void DismissSelected()
        {
            // Collect all checked rows
            var rowsToDismiss = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dataGrid.Rows)
            {
                // A check box cell that has never been clicked holds null, not false.
                if (row.Cells[0].Value != null && (bool)row.Cells[0].Value)
                {
                    rowsToDismiss.Add(row);
                }
            }

            // Rows are collected first because the later reload replaces the grid's rows.
            if (rowsToDismiss.Count == 0) return;

            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Dismissing notifications...");
                using (var ta = ExtendedTableAdapter.NoTimeout<SelnoVel.Stars.DataSets.DiaryTableAdapters.QueriesTableAdapter>(new SelnoVel.Stars.DataSets.DiaryTableAdapters.QueriesTableAdapter()))
                {
                    foreach (var row in rowsToDismiss)
                    {
                        var rowView = (DataRowView)row.DataBoundItem;
                        var diaryNo = Convert.ToInt32(rowView["DIARY_NO"]);
                        // Called once per checked row with its DIARY_NO and the current user. If a
                        // call throws, the remaining rows are skipped and the grid is not
                        // reloaded.
                        ta.P_DELETE_DIARY_ATTENTION_USER(diaryNo, Globals.CurrentUser.UserNo);
                    }
                }
                LoadNotifications();
                Globals.SetStatus("Ready");
            }
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a column header gives RowIndex -1.
            if (e.RowIndex < 0) return;
            // Don't open diary entry when double-clicking the checkbox column
            if (e.ColumnIndex == 0) return;

            var rowView = (DataRowView)dataGrid.Rows[e.RowIndex].DataBoundItem;
            var diaryNo = Convert.ToInt32(rowView["DIARY_NO"]);
            // Read from the bound data rather than the cell, so this is the raw number and not the
            // name that CellFormatting shows.
            var diaryType = Convert.ToInt32(rowView["DIARY_TYPE"]);

            OpenDiaryEntry(diaryNo, diaryType);
        }

        private void OpenDiaryEntry(int diaryNo, int diaryType)
        {
            var data = new Diary();
            using (var ta = ExtendedTableAdapter.NoTimeout<DataSets.DiaryTableAdapters.DIARYTableAdapter>(new DataSets.DiaryTableAdapters.DIARYTableAdapter()))
            {
                ta.FillByDiaryNo(data.DIARY, diaryNo);
            }

            if (data.DIARY.Rows.Count == 0)
            {
                MessageBox.Show(this, "The diary entry could not be found. It may have been deleted.", "Diary Entry Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reloads so the list reflects the current data after the failed lookup.
                LoadNotifications();
                return;
            }

            var row = data.DIARY[0];
            // Editing rights depend on whose entry it is. An entry owned by the current user needs
            // the own-modify right of its diary type, and any other entry the other-modify right.
            // When the user lacks the right, the form still opens, but canUpdate is false.
            var own = row.USER_NO == Globals.CurrentUser.UserNo;
            // Type 1 maps to agent rights, type 2 to accommodation provider rights, and any other
            // type to student rights. For example, a type 3 entry owned by another user needs
            // DiaryStudentOtherModify.
            var canUpdate = Globals.HasPermission(diaryType == 1 ? (own ? Permissions.DiaryAgentOwnModify : Permissions.DiaryAgentOtherModify)
                : diaryType == 2 ? (own ? Permissions.DiaryAccomProviderOwnModify : Permissions.DiaryAccomProviderOtherModify)
                : own ? Permissions.DiaryStudentOwnModify : Permissions.DiaryStudentOtherModify);

            // The entry form edits this row in place. CancelEdit on cancel or on an unknown type
            // restores the values it had before.
            row.BeginEdit();

            Form entryForm;
            switch (diaryType)
            {
                case 1:
                    entryForm = new DiaryEntryAgent(row, canUpdate);
                    break;
                case 2:
                    entryForm = new DiaryEntryAccommodationProvider(row, canUpdate);
                    break;
                case 3:
                    entryForm = new DiaryEntryStudent(row, canUpdate);
                    break;
                default:
                    MessageBox.Show(this, "Unknown diary type.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    row.CancelEdit();
                    return;
            }

            using (entryForm)
            {
                if (entryForm.ShowDialog(this) == DialogResult.OK)
                {
                    row.EndEdit();
                    // P_UPDATE_DIARY runs only after OK and only when the committed row differs.
                    if (row.HasChanges())
                    {
                        using (var ta = ExtendedTableAdapter.NoTimeout<DataSets.DiaryTableAdapters.QueriesTableAdapter>(new DataSets.DiaryTableAdapters.QueriesTableAdapter()))
                        {
                            ta.P_UPDATE_DIARY(row.DIARY_NO, row.DIARY_DATE, row.ATTENTION, row.SUMMARY, row.NOTES, Globals.CurrentUser.UserNo, row.CATEGORY_NO);
                        }
                    }
                }
                else
                {
                    row.CancelEdit();
                }
            }

            // Reloads whether the dialog was accepted or cancelled.
            LoadNotifications();
        }

        private void dataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the check box column; header events have RowIndex -1.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                UpdateDismissButtonState();
            }
        }

        /// <summary>
        /// A check box edit normally commits only when the cell loses focus. Committing while dirty
        /// raises CellValueChanged at once, so the dismiss button follows each click.
        /// </summary>
        private void dataGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGrid.IsCurrentCellDirty && dataGrid.CurrentCell is DataGridViewCheckBoxCell)
            {
                dataGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void UpdateDismissButtonState()
        {
            bool anyChecked = false;
            foreach (DataGridViewRow row in dataGrid.Rows)
            {
                if (row.Cells[0].Value != null && (bool)row.Cells[0].Value)
                {
                    anyChecked = true;
                    break;
                }
            }

            if (anyChecked)
                _actionsGroup.EnableItem("DismissSelected");
            else
                _actionsGroup.DisableItem("DismissSelected");
        }

        /// <summary>
        /// Shows DIARY_TYPE 1, 2 and 3 as Agent, Provider and Student; for example, 2 displays
        /// "Provider". Any other number is left as its plain value.
        /// </summary>
        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dataGrid.Columns[e.ColumnIndex].DataPropertyName == "DIARY_TYPE" && e.Value != null)
            {
                switch (Convert.ToInt32(e.Value))
                {
                    case 1: e.Value = "Agent"; e.FormattingApplied = true; break;
                    case 2: e.Value = "Provider"; e.FormattingApplied = true; break;
                    case 3: e.Value = "Student"; e.FormattingApplied = true; break;
                }
            }
        }
    }
}
