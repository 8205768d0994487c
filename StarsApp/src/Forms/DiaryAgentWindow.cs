/*
 * Searches the notes of one diary type, optionally filtered by a date range and by categories, and
 * shows them in a read-only grid where the user can view or modify, add, delete, print or export
 * them. DoSearch fills the local DIARY table and records the criteria it used; NewDiary,
 * ModifyDiary and DeleteDiary write through the queries adapter and then change the local row to
 * match, so the grid is not reloaded. Selection changes enable or disable the row actions
 * according to the note's author and the window's permissions. A derived window supplies a
 * different diary type, permissions and entry dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// The public constructor fixes the agent diary; a derived window chooses its own through the
    /// protected constructor and overrides CreateDiaryEntry.
    /// </summary>
    internal class DiaryAgentWindow : ActionsWindow
    {
        /// <summary>
        /// Prints whatever the grid currently shows under the title given to the constructor; it is
        /// built once the grid exists.
        /// </summary>
        private readonly QuickPrinter _quickPrinter;
        /// <summary>
        /// Created in InitializeActionItems and read again on every selection change to switch
        /// ViewModify and Delete on or off.
        /// </summary>
        private ActionItemsGroup _actionsGroup;
        private ActionItemsGroup _exportGroup;
        /// <summary>
        /// Every write (insert, update, delete and the attention-user calls) goes through this
        /// adapter. It is wrapped at field initialisation, which runs before the constructor body.
        /// </summary>
        private readonly DataSets.DiaryTableAdapters.QueriesTableAdapter _queriesTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.DiaryTableAdapters.QueriesTableAdapter());
        /// <summary>
        /// Its integer value serves both as the search filter and as the lookup type for category
        /// codes.
        /// </summary>
        private readonly DiaryType _diaryType;
        /// <summary>
        /// Own-delete decides whether a Delete button exists at all, other-delete decides per
        /// selected row, and the two modify permissions decide whether the entry dialog opens
        /// editable.
        /// </summary>
        private readonly Permissions _ownDeletePermission, _otherDeletePermission, _ownModifyPermission, _otherModifyPermission;

        /// <summary>
        /// Set only by DoSearch. While it is false, the short-circuit in NewDiary never reads
        /// _searchedCategories, which stays null until the first search.
        /// </summary>
        private bool _searched;
        /// <summary>
        /// True when the last search had the date filter checked; only then do the two stored dates
        /// limit which new notes join the grid.
        /// </summary>
        private bool _usedDates;
        private DateTime _searchedDateFrom;
        private DateTime _searchedDateTo;
        /// <summary>
        /// Category codes checked at the last search. An empty list means no category limit, so
        /// with {5} a new note in category 5 joins the grid and one in category 7 does not.
        /// </summary>
        private IList<int> _searchedCategories;

        private TableLayoutPanel tableLayoutPanel4;
        private Label label2;
        private Button ClearButton;
        private SplitContainer DataGridSplitter;
        /// <summary>
        /// Protected so a derived window can reach the grid.
        /// </summary>
        protected StarsDataGridView dataGrid;
        private CheckedComboBox comboCategory;
        private Panel DatePanel;
        private AdvancedDateTimePicker ToDatePicker;
        private Label ToDateLabel;
        private AdvancedDateTimePicker FromDatePicker;
        private Label FromDateLabel;
        private CheckBox checkDateFilter;
        private Panel panelDateRange;
        /// <summary>
        /// Filled by dIARYTableAdapter; the binding source exposes its DIARY table to the grid.
        /// </summary>
        private DataSets.Diary diary;
        private UIThreadSafeBindingSource dIARYBindingSource;
        /// <summary>
        /// ClearBeforeFill is set, so each search replaces the previous rows instead of adding to
        /// them.
        /// </summary>
        private DataSets.DiaryTableAdapters.DIARYTableAdapter dIARYTableAdapter;
        private DataGridViewTextBoxColumn dIARYDATEDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn aTTENTIONDataGridViewTextBoxColumn;
        /// <summary>
        /// Protected so a derived window can reach this column.
        /// </summary>
        protected DataGridViewTextBoxColumn cODEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sUMMARYDataGridViewTextBoxColumn;
        protected DataGridViewTextBoxColumn AGENT_NAME;
        private DataGridViewTextBoxColumn nOTESDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iNITDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn wHODATEDataGridViewTextBoxColumn;
        /// <summary>
        /// Owns the binding source created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The agent diary with the print title "Agent Diary".
        /// </summary>
        public DiaryAgentWindow()
            : this("Agent Diary", DiaryType.Agent, Permissions.DiaryAgentOwnDelete, Permissions.DiaryAgentOtherDelete, Permissions.DiaryAgentOwnModify, Permissions.DiaryAgentOtherModify)
        {
        }

        /// <summary>
        /// For the diary of another kind of customer (DiaryStudentWindow): its print title, the
        /// diary type searched, and the delete and modify permissions checked for its notes.
        /// </summary>
        protected DiaryAgentWindow(string printTitle, DiaryType diaryType, Permissions ownDeletePermission, Permissions otherDeletePermission, Permissions ownModifyPermission, Permissions otherModifyPermission)
        {
            // The type and permissions are stored before anything else because
            // InitializeActionItems reads the own-delete permission and InitializeBindings reads
            // the diary type.
            _diaryType = diaryType;
            _ownDeletePermission = ownDeletePermission;
            _otherDeletePermission = otherDeletePermission;
            _ownModifyPermission = ownModifyPermission;
            _otherModifyPermission = otherModifyPermission;
            InitializeComponent();
            // Runs after InitializeComponent so the designer-created table adapters exist when
            // their timeouts are removed.
            ExtendedTableAdapter.NoTimeoutAll(this);
            // Both run after InitializeComponent because they use controls it creates.
            InitializeActionItems();
            InitializeBindings();

            // The printer is built last, over the grid that InitializeComponent has just created.
            _quickPrinter = new QuickPrinter(dataGrid)
            {
                Title = printTitle
            };

        }

        /// <summary>
        /// Wires the filter controls to their data: the date panel's visibility and the category
        /// list for this diary type.
        /// </summary>
        private void InitializeBindings()
        {
            // Binding visibility to the check box shows the date range only while date filtering
            // is on.
            panelDateRange.DataBindings.Add("Visible", checkDateFilter, "Checked");
            // The diary type's number is also the lookup type of its categories (agent 1, student 3).
            Globals.Configuration.BindCategoryCheckedComboBox(comboCategory, (int)_diaryType, "(Any)");
        }

        /// <summary>
        /// Builds the Actions and Export button groups. Both route clicks to one handler that
        /// dispatches on the item name.
        /// </summary>
        private void InitializeActionItems()
        {
            _actionsGroup = new ActionItemsGroup("Actions");
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));
            // The Delete button is added only with own-delete permission; per-row enabling then
            // happens on selection change.
            if (Globals.HasPermission(_ownDeletePermission))
                _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));
            ActionItemsLayout.Controls.Add(_actionsGroup);
            _actionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;

            // Stays disabled until a single row is selected.
            _actionsGroup.DisableItem("ViewModify");

            _exportGroup = new ActionItemsGroup("Export");
            _exportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            _exportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            _exportGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(_exportGroup);
        }

        /// <summary>
        /// Names that match no case fall through the switch and do nothing.
        /// </summary>
        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Search":
                    DoSearch();
                    break;

                case "ViewModify":
                    // CurrentRow is null when the grid has no rows, so nothing opens.
                    if (dataGrid.CurrentRow != null)
                    {
                        ModifyDiary(dataGrid.CurrentRow.Index);
                    }
                    break;

                case "New":
                    NewDiary();
                    break;

                case "Delete":
                    if (dataGrid.CurrentRow != null)
                    {
                        DeleteDiary(dataGrid.CurrentRow.Index);
                    }
                    break;

                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;

                case "Excel":
                    // The using block disposes the document after it has been exported and shown.
                    using (ExcelDocument document = ExcelDocument.NewWorkbook(1))
                    {
                        document.ExportData(dataGrid);
                        document.ShowDocument();
                    }
                    break;

            }
        }

        /// <summary>
        /// Builds a detached row with defaults, lets the user fill it in the entry dialog, saves it
        /// and its attention users, and adds it to the grid only when it matches the last search.
        /// </summary>
        private void NewDiary()
        {
            // The new row uses the table's schema but is not added to the table yet, so a
            // cancelled dialog leaves the grid untouched.
            DataSets.Diary.DIARYRow newDiary = diary.DIARY.NewDIARYRow();

            // Giving the text and flag fields values before the dialog opens means they hold no
            // DBNull when read.
            newDiary.SUMMARY = newDiary.NOTES = "";
            newDiary.ATTENTION = false;
            // The note date uses local time, while WHO_DATE is later set in UTC.
            newDiary.DIARY_DATE = DateTime.Now;
            // Defaults to the first category code of the diary's lookup type, the same type the category
            // combo is bound to; this throws if no such code exists.
            newDiary.CATEGORY_NO = Globals.Configuration.DataTables.LOOKUP_CODE.First(code => code.LOOKUP_TYPE_NO == (int)_diaryType).LOOKUP_CODE_NO;

            // A new note always opens editable, whatever the modify permissions.
            using (DiaryEntryBase entry = CreateDiaryEntry(newDiary, true))
            {
                if (entry.ShowDialog(this) == DialogResult.OK)
                {
                    // The insert returns the new key, which the attention-user inserts below need;
                    // the author is always the current user, whatever the dialog set.
                    newDiary.DIARY_NO = _queriesTableAdapter.P_INSERT_DIARY(
                        newDiary.DIARY_DATE,
                        newDiary.ATTENTION,
                        newDiary.SUMMARY,
                        newDiary.NOTES,
                        Globals.CurrentUser.UserNo,
                        newDiary.CATEGORY_NO,
                        newDiary.CUSTOMER_NO);

                    // Attention users are written only when the note is flagged; a selection made
                    // while the flag is off is dropped.
                    if (newDiary.ATTENTION && entry.SelectedAttentionUserNos.Count > 0)
                    {
                        // One insert per selected user, each recorded against the current user.
                        foreach (int attUserNo in entry.SelectedAttentionUserNos)
                        {
                            _queriesTableAdapter.P_INSERT_DIARY_ATTENTION_USER(newDiary.DIARY_NO, attUserNo, Globals.CurrentUser.UserNo);
                        }
                    }

                    // A newly saved note joins the grid only if it would have matched the last
                    // search: no search run means no local add, the date range applies only if it
                    // was used, and an empty category list counts as any category.
                    if (_searched && (!_usedDates || newDiary.DIARY_DATE >= _searchedDateFrom && newDiary.DIARY_DATE <= _searchedDateTo) &&
                        (!_searchedCategories.Any() || _searchedCategories.Contains(newDiary.CATEGORY_NO)))
                    {
                        // The row stays out of the table until here, so a note outside the current
                        // filter is saved to the database but never appears in the grid.
                        newDiary.WHO_DATE = DateTime.UtcNow;
                        // Adding the row to the table makes it appear in the grid through the
                        // binding source.
                        diary.DIARY.AddDIARYRow(newDiary);
                        // Accepting changes marks the row as unchanged so the grid holds it as
                        // already persisted rather than pending an insert.
                        newDiary.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// The entry dialog that shows, and for a new note fills, one note of this diary.
        /// </summary>
        protected virtual DiaryEntryBase CreateDiaryEntry(DataSets.Diary.DIARYRow diaryRow, bool editable)
        {
            return new DiaryEntryAgent(diaryRow, editable);
        }

        /// <summary>
        /// The row index comes from the current row or a double-clicked cell. A negative index,
        /// such as a header, opens nothing.
        /// </summary>
        private void ModifyDiary(int rowIndex)
        {
            if (rowIndex >= 0)
            {
                // This is the same row object the grid shows, so edits made in the dialog appear
                // in the grid.
                DataSets.Diary.DIARYRow modifyDiary = (DataSets.Diary.DIARYRow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row;
                // Edit rights depend on authorship: own notes need the own-edit permission,
                // others' notes the other-edit permission.
                bool allowEdit = Globals.HasPermission(modifyDiary.USER_NO == Globals.CurrentUser.UserNo ? _ownModifyPermission : _otherModifyPermission);

                // BeginEdit lets the dialog edit the bound row directly while CancelEdit can still
                // roll back every field if the dialog is dismissed.
                modifyDiary.BeginEdit();

                using (DiaryEntryBase entry = CreateDiaryEntry(modifyDiary, allowEdit))
                {
                    if (entry.ShowDialog(this) == DialogResult.OK)
                    {
                        // Commits the values the dialog proposed since BeginEdit.
                        modifyDiary.EndEdit();

                        // Ending the edit leaves the row Modified only when a field changed, so an
                        // unchanged OK sends no update.
                        if (modifyDiary.HasChanges())
                        {
                            // Sends the current user, not the note's author, together with the
                            // edited fields.
                            _queriesTableAdapter.P_UPDATE_DIARY(
                                modifyDiary.DIARY_NO,
                                modifyDiary.DIARY_DATE,
                                modifyDiary.ATTENTION,
                                modifyDiary.SUMMARY,
                                modifyDiary.NOTES,
                                Globals.CurrentUser.UserNo,
                                modifyDiary.CATEGORY_NO);

                            // The local change time is set after the update succeeds;
                            // AcceptChanges then returns the row to Unchanged so the next
                            // HasChanges starts from a clean state.
                            modifyDiary.WHO_DATE = DateTime.UtcNow;
                            modifyDiary.AcceptChanges();
                        }

                        // Attention users are synced even when no note field changed, but only for
                        // users allowed to edit this note.
                        if (allowEdit)
                            SyncAttentionUsers(modifyDiary.DIARY_NO, entry.SelectedAttentionUserNos);
                    }
                    else
                    {
                        // Restores every field to its value from before BeginEdit.
                        modifyDiary.CancelEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Brings the stored attention users for a note in line with the selection by deleting the
        /// missing ones and inserting the new ones; users in both sets are left untouched. With
        /// stored {1,2} and selected {2,3}, user 1 is deleted and user 3 inserted.
        /// </summary>
        private void SyncAttentionUsers(int diaryNo, List<int> selectedUserNos)
        {
            // Reads the stored attention users for the note; each USER_NO is converted to an int
            // for the set.
            DataTable existingAttention = _queriesTableAdapter.GetDiaryAttentionUsers(diaryNo);
            HashSet<int> existingSet = new HashSet<int>();
            foreach (DataRow row in existingAttention.Rows)
                existingSet.Add(Convert.ToInt32(row["USER_NO"]));

            // Both checks below are set lookups, so each user costs one lookup rather than a scan
            // of the list.
            HashSet<int> selectedSet = new HashSet<int>(selectedUserNos);

            // Remove users no longer selected
            foreach (int userNo in existingSet)
            {
                if (!selectedSet.Contains(userNo))
                    _queriesTableAdapter.P_DELETE_DIARY_ATTENTION_USER(diaryNo, userNo);
            }

            // Add newly selected users
            foreach (int userNo in selectedUserNos)
            {
                if (!existingSet.Contains(userNo))
                    _queriesTableAdapter.P_INSERT_DIARY_ATTENTION_USER(diaryNo, userNo, Globals.CurrentUser.UserNo);
            }
        }

        /// <summary>
        /// Removes the note from the database and then marks the local row as deleted.
        /// </summary>
        private void DeleteDiary(int rowIndex)
        {
            if (rowIndex >= 0)
            {
                DataSets.Diary.DIARYRow deleteRow = (DataSets.Diary.DIARYRow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row;
                // The database row is deleted first so a failing call leaves the grid row in
                // place.
                _queriesTableAdapter.P_DELETE_DIARY(deleteRow.DIARY_NO);
                // Marking an unchanged row as deleted hides it from the binding source's view, so
                // it leaves the grid without a reload.
                deleteRow.Delete();
            }
        }

        /// <summary>
        /// MultiSelect is off, so the count is either zero or one.
        /// </summary>
        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGrid.SelectedRows.Count == 1)
            {
                var row = (DataSets.Diary.DIARYRow)((DataRowView)dataGrid.SelectedRows[0].DataBoundItem).Row;

                // Any single selected row can be opened; the dialog itself decides whether it is
                // editable.
                _actionsGroup.EnableItem("ViewModify");

                // Delete is allowed on one's own notes or, with the other-delete permission, on
                // anyone's.
                if (row.USER_NO == Globals.CurrentUser.UserNo || Globals.HasPermission(_otherDeletePermission))
                    _actionsGroup.EnableItem("Delete");
                else
                    _actionsGroup.DisableItem("Delete");
            }
            else
            {
                // With no row selected, neither row action applies.
                _actionsGroup.DisableItem("ViewModify");
                _actionsGroup.DisableItem("Delete");
            }
        }

        /// <summary>
        /// Runs the search with the current filters, stores the criteria it used, and sets the
        /// status text before and after.
        /// </summary>
        private void DoSearch()
        {
            using ((new WaitCursorWrapper()))
            {
                Globals.SetStatus("Gathering Data...");

                // Collects the codes of the checked categories; the list is empty when none is
                // checked.
                var cats = ((CheckedComboBoxListSelectionWrapper<CategoryInfo>)comboCategory.DataSource)
                    .Where(category => category.Selected)
                    .Select(category => category.Item.LOOKUP_CODE_NO)
                    .ToList();

                // Null dates are passed when the date filter is off. ClearBeforeFill means the
                // table holds only this search's results.
                dIARYTableAdapter.FillBySearch(diary.DIARY, _diaryType,
                    checkDateFilter.Checked ? (DateTime?)FromDatePicker.Value : null,
                    checkDateFilter.Checked ? (DateTime?)ToDatePicker.Value : null,
                    cats);

                // The search criteria are kept so a later new note can be checked against them
                // without reading the controls, which may have changed since.
                _searched = true;
                _searchedCategories = cats;
                // Both dates are stored even when the date filter was off; they are then ignored
                // via the used-dates flag.
                _searchedDateFrom = FromDatePicker.Value;
                _searchedDateTo = ToDatePicker.Value;
                _usedDates = checkDateFilter.Checked;

                // Reached only when the fill returns normally.
                Globals.SetStatus("Ready");
            }
        }

        /// <summary>
        /// Empties the grid and resets the filter controls to their defaults.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Clearing the data set does not reset the stored search, so a later new note may
            // still be added against the old criteria.
            diary.Clear();
            comboCategory.ClearSelection();
            // Unchecking the box also hides the date range through the binding set in
            // InitializeBindings.
            checkDateFilter.Checked = false;
            // Both pickers are reset to today's date with no time part.
            FromDatePicker.Value = ToDatePicker.Value = DateTime.Today;
        }

        /// <summary>
        /// A double-click on the column header has row index -1, so this guard ignores it.
        /// </summary>
        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                ModifyDiary(e.RowIndex);
            }
        }

        /// <summary>
        /// Disposing the container also disposes the components registered with it, including the
        /// binding source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid is bound through the binding source to the DIARY table. It is
        /// read-only, allows one row at a time with full-row selection, and hooks the double-click
        /// and selection-changed handlers. The Clear button's click handler is wired here as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            CheckBoxProperties checkBoxProperties1 = new CheckBoxProperties();
            System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle diaryDateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle whoDateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiaryAgentWindow));
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.DatePanel = new System.Windows.Forms.Panel();
            this.panelDateRange = new System.Windows.Forms.Panel();
            this.ToDatePicker = new AdvancedDateTimePicker();
            this.ToDateLabel = new System.Windows.Forms.Label();
            this.FromDatePicker = new AdvancedDateTimePicker();
            this.FromDateLabel = new System.Windows.Forms.Label();
            this.checkDateFilter = new System.Windows.Forms.CheckBox();
            this.ClearButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comboCategory = new CheckedComboBox();
            this.dataGrid = new StarsDataGridView();
            this.dIARYBindingSource = new UIThreadSafeBindingSource(this.components);
            this.diary = new DataSets.Diary();
            this.dIARYTableAdapter = new DataSets.DiaryTableAdapters.DIARYTableAdapter();
            this.dIARYDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aTTENTIONDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cODEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sUMMARYDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AGENT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nOTESDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNITDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wHODATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).BeginInit();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.DatePanel.SuspendLayout();
            this.panelDateRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIARYBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diary)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
            this.TopSplit.Panel2.Controls.Add(this.DataGridSplitter);
            this.TopSplit.Size = new System.Drawing.Size(1136, 424);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(1136, 457);
            this.MainSplit.SplitterDistance = 424;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(1036, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(1036, 32);
            // 
            // DataGridSplitter
            // 
            this.DataGridSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.DataGridSplitter.Location = new System.Drawing.Point(0, 0);
            this.DataGridSplitter.Margin = new System.Windows.Forms.Padding(4);
            this.DataGridSplitter.Name = "DataGridSplitter";
            this.DataGridSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.DataGridSplitter.Panel1.Controls.Add(this.tableLayoutPanel4);
            this.DataGridSplitter.Panel2.Controls.Add(this.dataGrid);
            this.DataGridSplitter.Size = new System.Drawing.Size(1009, 424);
            this.DataGridSplitter.SplitterDistance = 52;
            this.DataGridSplitter.SplitterWidth = 5;
            this.DataGridSplitter.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 7;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.DatePanel, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.ClearButton, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboCategory, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1009, 52);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // DatePanel
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.DatePanel, 5);
            this.DatePanel.Controls.Add(this.panelDateRange);
            this.DatePanel.Controls.Add(this.checkDateFilter);
            this.DatePanel.Location = new System.Drawing.Point(0, 26);
            this.DatePanel.Margin = new System.Windows.Forms.Padding(0);
            this.DatePanel.Name = "DatePanel";
            this.DatePanel.Size = new System.Drawing.Size(639, 26);
            this.DatePanel.TabIndex = 16;
            // 
            // panelDateRange
            // 
            this.panelDateRange.Controls.Add(this.ToDatePicker);
            this.panelDateRange.Controls.Add(this.ToDateLabel);
            this.panelDateRange.Controls.Add(this.FromDatePicker);
            this.panelDateRange.Controls.Add(this.FromDateLabel);
            this.panelDateRange.Location = new System.Drawing.Point(181, 0);
            this.panelDateRange.Margin = new System.Windows.Forms.Padding(4);
            this.panelDateRange.Name = "panelDateRange";
            this.panelDateRange.Size = new System.Drawing.Size(379, 33);
            this.panelDateRange.TabIndex = 8;
            // 
            // ToDatePicker
            // 
            this.ToDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDatePicker.Location = new System.Drawing.Point(221, 1);
            this.ToDatePicker.Margin = new System.Windows.Forms.Padding(4);
            this.ToDatePicker.Name = "ToDatePicker";
            this.ToDatePicker.Size = new System.Drawing.Size(128, 22);
            this.ToDatePicker.TabIndex = 1;
            // 
            // ToDateLabel
            // 
            this.ToDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ToDateLabel.AutoSize = true;
            this.ToDateLabel.Location = new System.Drawing.Point(189, 6);
            this.ToDateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ToDateLabel.Name = "ToDateLabel";
            this.ToDateLabel.Size = new System.Drawing.Size(25, 17);
            this.ToDateLabel.TabIndex = 0;
            this.ToDateLabel.Text = "To";
            // 
            // FromDatePicker
            // 
            this.FromDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDatePicker.Location = new System.Drawing.Point(55, 1);
            this.FromDatePicker.Margin = new System.Windows.Forms.Padding(4);
            this.FromDatePicker.Name = "FromDatePicker";
            this.FromDatePicker.Size = new System.Drawing.Size(128, 22);
            this.FromDatePicker.TabIndex = 1;
            // 
            // FromDateLabel
            // 
            this.FromDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.FromDateLabel.AutoSize = true;
            this.FromDateLabel.Location = new System.Drawing.Point(11, 6);
            this.FromDateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.FromDateLabel.Name = "FromDateLabel";
            this.FromDateLabel.Size = new System.Drawing.Size(40, 17);
            this.FromDateLabel.TabIndex = 0;
            this.FromDateLabel.Text = "From";
            // 
            // checkDateFilter
            // 
            this.checkDateFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkDateFilter.AutoSize = true;
            this.checkDateFilter.Location = new System.Drawing.Point(39, 3);
            this.checkDateFilter.Margin = new System.Windows.Forms.Padding(4);
            this.checkDateFilter.Name = "checkDateFilter";
            this.checkDateFilter.Size = new System.Drawing.Size(115, 21);
            this.checkDateFilter.TabIndex = 7;
            this.checkDateFilter.Text = "Filter By Date";
            this.checkDateFilter.UseVisualStyleBackColor = true;
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ClearButton.Location = new System.Drawing.Point(917, 12);
            this.ClearButton.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.ClearButton.Name = "ClearButton";
            this.tableLayoutPanel4.SetRowSpan(this.ClearButton, 2);
            this.ClearButton.Size = new System.Drawing.Size(85, 28);
            this.ClearButton.TabIndex = 1;
            this.ClearButton.Text = "&Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Category";
            // 
            // comboCategory
            // 
            this.comboCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            checkBoxProperties1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboCategory.CheckBoxProperties = checkBoxProperties1;
            this.tableLayoutPanel4.SetColumnSpan(this.comboCategory, 2);
            this.comboCategory.DisplayMemberSingleItem = "";
            this.comboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCategory.Enabled = true;
            this.comboCategory.FormattingEnabled = true;
            this.comboCategory.Location = new System.Drawing.Point(108, 4);
            this.comboCategory.Margin = new System.Windows.Forms.Padding(4);
            this.comboCategory.Name = "comboCategory";
            this.comboCategory.Size = new System.Drawing.Size(283, 24);
            this.comboCategory.TabIndex = 15;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToOrderColumns = true;
            this.dataGrid.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = System.Drawing.Color.LightBlue;
            this.dataGrid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dataGrid.AutoGenerateColumns = false;
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dIARYDATEDataGridViewTextBoxColumn,
            this.aTTENTIONDataGridViewTextBoxColumn,
            this.cODEDataGridViewTextBoxColumn,
            this.sUMMARYDataGridViewTextBoxColumn,
            this.AGENT_NAME,
            this.nOTESDataGridViewTextBoxColumn,
            this.iNITDataGridViewTextBoxColumn,
            this.wHODATEDataGridViewTextBoxColumn});
            this.dataGrid.DataSource = this.dIARYBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = StarsDataGridViewIdentifiers.DiaryAgent;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Margin = new System.Windows.Forms.Padding(4);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowTemplate.Height = 20;
            this.dataGrid.RowTemplate.ReadOnly = true;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.Size = new System.Drawing.Size(1009, 367);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            this.dataGrid.SelectionChanged += new System.EventHandler(this.dataGrid_SelectionChanged);
            // 
            // dIARYBindingSource
            // 
            this.dIARYBindingSource.DataMember = "DIARY";
            this.dIARYBindingSource.DataSource = this.diary;
            // 
            // diary
            // 
            this.diary.DataSetName = "Diary";
            this.diary.EnforceConstraints = false;
            this.diary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dIARYTableAdapter
            // 
            this.dIARYTableAdapter.ClearBeforeFill = true;
            // 
            // dIARYDATEDataGridViewTextBoxColumn
            // 
            this.dIARYDATEDataGridViewTextBoxColumn.DataPropertyName = "DIARY_DATE";
            diaryDateStyle.Format = "g";
            this.dIARYDATEDataGridViewTextBoxColumn.DefaultCellStyle = diaryDateStyle;
            this.dIARYDATEDataGridViewTextBoxColumn.HeaderText = "Date";
            this.dIARYDATEDataGridViewTextBoxColumn.Name = "dIARYDATEDataGridViewTextBoxColumn";
            this.dIARYDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // aTTENTIONDataGridViewTextBoxColumn
            // 
            this.aTTENTIONDataGridViewTextBoxColumn.DataPropertyName = "ATTENTION";
            this.aTTENTIONDataGridViewTextBoxColumn.FalseValue = "0";
            this.aTTENTIONDataGridViewTextBoxColumn.HeaderText = "Attention";
            this.aTTENTIONDataGridViewTextBoxColumn.Name = "aTTENTIONDataGridViewTextBoxColumn";
            this.aTTENTIONDataGridViewTextBoxColumn.ReadOnly = true;
            this.aTTENTIONDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.aTTENTIONDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.aTTENTIONDataGridViewTextBoxColumn.TrueValue = "1";
            // 
            // cODEDataGridViewTextBoxColumn
            // 
            this.cODEDataGridViewTextBoxColumn.DataPropertyName = "CODE";
            this.cODEDataGridViewTextBoxColumn.HeaderText = "Agent Code";
            this.cODEDataGridViewTextBoxColumn.Name = "cODEDataGridViewTextBoxColumn";
            this.cODEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sUMMARYDataGridViewTextBoxColumn
            // 
            this.sUMMARYDataGridViewTextBoxColumn.DataPropertyName = "SUMMARY";
            this.sUMMARYDataGridViewTextBoxColumn.HeaderText = "Subject";
            this.sUMMARYDataGridViewTextBoxColumn.Name = "sUMMARYDataGridViewTextBoxColumn";
            this.sUMMARYDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // AGENT_NAME
            // 
            this.AGENT_NAME.DataPropertyName = "AGENT_NAME";
            this.AGENT_NAME.HeaderText = "Agent Name";
            this.AGENT_NAME.Name = "AGENT_NAME";
            this.AGENT_NAME.ReadOnly = true;
            // 
            // nOTESDataGridViewTextBoxColumn
            // 
            this.nOTESDataGridViewTextBoxColumn.DataPropertyName = "NOTES";
            this.nOTESDataGridViewTextBoxColumn.HeaderText = "Notes";
            this.nOTESDataGridViewTextBoxColumn.Name = "nOTESDataGridViewTextBoxColumn";
            this.nOTESDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // iNITDataGridViewTextBoxColumn
            // 
            this.iNITDataGridViewTextBoxColumn.DataPropertyName = "INIT";
            this.iNITDataGridViewTextBoxColumn.HeaderText = "User";
            this.iNITDataGridViewTextBoxColumn.Name = "iNITDataGridViewTextBoxColumn";
            this.iNITDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // wHODATEDataGridViewTextBoxColumn
            // 
            this.wHODATEDataGridViewTextBoxColumn.DataPropertyName = "WHO_DATE";
            whoDateStyle.Format = "g";
            this.wHODATEDataGridViewTextBoxColumn.DefaultCellStyle = whoDateStyle;
            this.wHODATEDataGridViewTextBoxColumn.HeaderText = "When";
            this.wHODATEDataGridViewTextBoxColumn.Name = "wHODATEDataGridViewTextBoxColumn";
            this.wHODATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // DiaryAgentWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1136, 457);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimumSize = new System.Drawing.Size(1141, 285);
            this.Name = "DiaryAgentWindow";
            this.Text = "Diary - Agent";
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).EndInit();
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.DatePanel.ResumeLayout(false);
            this.DatePanel.PerformLayout();
            this.panelDateRange.ResumeLayout(false);
            this.panelDateRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIARYBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diary)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
